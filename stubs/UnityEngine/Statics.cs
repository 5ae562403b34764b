// Stand-in for UnityEngine's static services: Application, PlayerPrefs, Input, Time, Screen, Debug and GUI.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName { get; private set; } = "";
        public static string openedURL { get; private set; }

        public static void LoadLevel(string name)
        {
            Console.WriteLine("LoadLevel " + name);
            loadedLevelName = name;
            foreach (var go in Host.scene.Where(go => !go.keptOnLoad).ToList())
                Host.Remove(go);
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
            openedURL = url;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static string GetString(string key) => strings.TryGetValue(key, out var v) ? v : "";
        public static void SetString(string key, string value) => strings[key] = value;

        public static void DeleteAll()
        {
            ints.Clear();
            strings.Clear();
        }
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> buttons = new HashSet<string>();
        internal static bool mouseDown;

        public static Vector3 mousePosition { get; private set; }
        public static Vector3 acceleration { get; set; }

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
        public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
        /// <summary>
        /// Only button 0 ever reports a press here.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        public static void SetButton(string buttonName, bool down)
        {
            if (down)
                buttons.Add(buttonName);
            else
                buttons.Remove(buttonName);
        }

        public static void Click(Vector3 position)
        {
            mousePosition = position;
            mouseDown = true;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 s for every frame, where Unity measures each real frame; the tests'
        /// timings rely on this.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is always 800 by 480 here.
        /// </summary>
        public static int width => 800;
        public static int height => 480;
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class GUI
    {
        static Texture drawn;

        public static Color color = new Color(1, 1, 1, 1);
        public static int depth;

        public static void DrawTexture(Rect position, Texture image)
        {
            // Nothing is drawn; a console line is written only when the texture differs from the
            // previous call.
            if (image != drawn)
                Console.WriteLine("GUI draws " + image + " over " + position.width + "x" + position.height);
            drawn = image;
        }
    }
}
