// Stand-in for the Unity player loop: what the engine does each frame, driven by the host program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal sealed class Coroutine
        {
            internal MonoBehaviour owner;
            internal IEnumerator routine;
            internal double resumeAt;
            internal long ranAt;
            internal WWW download;
        }

        internal sealed class Invocation
        {
            internal MonoBehaviour owner;
            internal string method;
            internal double next;
            internal float rate;
        }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> toDestroy = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static long frame;
        internal static double now => frame * Time.deltaTime;

        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name) { inScene = false };
            scene.Remove(go);
            return go;
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Step();
        }

        static void Step()
        {
            frame++;
            foreach (var b in Behaviours())
                if (!b.started && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            // FixedUpdate runs exactly once per frame here, whereas Unity runs it on its own fixed
            // timestep, zero or several times per frame.
            Send("FixedUpdate");
            Physics.Step();
            Send("Update");
            foreach (var c in coroutines.ToList())
                if (!c.owner.gameObject.activeInHierarchy || (c.ranAt < frame && now + 1e-4 >= c.resumeAt && (c.download == null || c.download.Tick()) && !Run(c)))
                    coroutines.Remove(c);
            foreach (var i in invokes.ToList())
                if (!i.owner.gameObject.activeInHierarchy)
                    invokes.Remove(i);
                else if (now + 1e-4 >= i.next)
                {
                    i.next += i.rate;
                    Call(i.owner, i.method, null);
                }
            // OnGUI is sent once per frame here; Unity may call it several times per frame, once
            // per GUI event.
            Send("OnGUI");
            Input.mouseDown = false;
            foreach (var go in toDestroy)
                Remove(go);
            toDestroy.Clear();
        }

        internal static void Remove(GameObject go)
        {
            go.destroyed = true;
            scene.Remove(go);
        }

        static bool Live(MonoBehaviour b) => b.started && b.gameObject.activeInHierarchy;

        static List<MonoBehaviour> Behaviours() =>
            scene.ToList().SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(b => b.awoken).ToList();

        static void Send(string message)
        {
            foreach (var b in Behaviours())
                if (Live(b))
                    Call(b, message, null);
        }

        internal static void Awaken(GameObject go)
        {
            if (!go.activeInHierarchy)
                return;
            foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
                if (!b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake", null);
                }
        }

        internal static bool Call(MonoBehaviour b, string name, object arg)
        {
            var key = (b.GetType(), name);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = b.GetType()
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            if (method == null)
                return false;
            try
            {
                var result = method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator routine)
                    b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            return true;
        }

        internal static bool Run(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext())
                    return false;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
                return false;
            }
            c.ranAt = frame;
            c.download = c.routine.Current as WWW;
            c.resumeAt = c.routine.Current is WaitForSeconds w ? now + w.seconds : now;
            if (!coroutines.Contains(c))
                coroutines.Add(c);
            return true;
        }

        /// <summary>
        /// Copies only public, non-readonly fields into fresh components and clones no child
        /// objects. Unity's Instantiate also copies serialized private fields, clones the child
        /// hierarchy and points references to the original's own parts at the copy.
        /// </summary>
        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.SetActive(false);
            foreach (var c in original.components)
            {
                var target = c is Transform ? copy.transform : (Component)Activator.CreateInstance(c.GetType());
                foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => !f.IsInitOnly))
                    f.SetValue(target, f.GetValue(c));
                if (target != copy.transform)
                {
                    target.gameObject = copy;
                    copy.components.Add(target);
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.SetActive(original.activeSelf);
            return copy;
        }
    }
}
