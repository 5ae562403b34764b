// Stand-in for UnityEngine's scene objects: Object, GameObject, Component, Transform and MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        internal readonly int id = ++lastId;
        internal bool destroyed;

        public string name { get; set; }

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        /// <summary>
        /// Casts to GameObject, so passing a component throws InvalidCastException; Unity clones
        /// the component's whole GameObject and returns the copied component.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Host.Clone((GameObject)original, position, rotation);

        /// <summary>
        /// Only GameObjects are queued, and they are destroyed at the end of Host's frame. A
        /// component passed here stays, whereas Unity removes it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
                Host.toDestroy.Add(go);
        }

        /// <summary>
        /// A component passed here throws InvalidCastException, whereas Unity accepts it and keeps
        /// its GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).keptOnLoad = true;

        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene = true, keptOnLoad;

        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Host.scene.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();

        internal bool activeInHierarchy =>
            inScene && activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only Awake is triggered, and only on activation; Unity also sends OnEnable and OnDisable
        /// when the active state changes.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
                Host.Awaken(this);
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(req.type) == null)
                    AddComponent(req.type);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Host.Awaken(this);
            return c;
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!activeInHierarchy)
                return;
            bool received = false;
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
                received |= Host.Call(b, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Console.WriteLine("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            var path = name.Split('/');
            return Host.scene.FirstOrDefault(go => go.activeInHierarchy && go.OnPath(path, path.Length - 1));
        }

        bool OnPath(string[] path, int i)
        {
            if (name != path[i])
                return false;
            return i == 0 || (transform.parent != null && transform.parent.gameObject.OnPath(path, i - 1));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public AudioSource audio => gameObject.audio;
        public Animation animation => gameObject.animation;
        public Renderer renderer => GetComponent<Renderer>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain field: the child doesn't follow later moves of its parent, unlike Unity's world
        /// position.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent { get; set; }

        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => Host.Run(new Host.Coroutine { owner = this, routine = routine });

        public void StartCoroutine(string methodName) => Host.Call(this, methodName, null);

        public void StopAllCoroutines() => Host.coroutines.RemoveAll(c => c.owner == this);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Host.invokes.Add(new Host.Invocation { owner = this, method = methodName, next = Host.now + time, rate = repeatRate });

        public void CancelInvoke(string methodName) => Host.invokes.RemoveAll(i => i.owner == this && i.method == methodName);

        public static void print(object message) => Debug.Log(message);
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type requiredComponent) => type = requiredComponent;
    }
}
