// A stand-in for the Unity engine, not the engine itself. This file is the host side and not part of
// Unity's API: the program that plays the engine's part runs frames, taps the screen and builds each
// scene's objects through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        // Builds a scene's objects when it loads, as the scene file would.
        public static Action<string> SceneLoaded;

        public static IEnumerable<GameObject> Objects => objects;

        // The texts GUI.Label drew in the last pass.
        public static IReadOnlyList<string> Labels => GUI.labels;

        public static IReadOnlyDictionary<string, int> Prefs => PlayerPrefs.ints;

        public static void SetScreen(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }

        // Back to a new device with no objects, nothing saved and the default screen.
        public static void Reset()
        {
            foreach (var gameObject in objects.ToList()) Object.Destroy(gameObject);
            PlayerPrefs.ints.Clear();
            GUI.labels.Clear();
            Application.levelToLoad = null;
            Application.loadedLevelName = "";
            Input.multiTouchEnabled = false;
            SetScreen(1024, 768);
            SceneLoaded = null;
        }

        public static void Frame() => Run(null);

        // One frame with a tap at screen point x, y (top-left origin).
        public static void Frame(float x, float y) => Run((x, y));

        static void Run((float, float)? tap)
        {
            Input.touches = tap == null ? new Touch[0] : new[] { new Touch() };
            foreach (var behaviour in Behaviours().Where(b => !b.started))
                if (Running(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            foreach (var behaviour in Behaviours())
                if (Running(behaviour)) Call(behaviour, "Update");
            GUI.labels.Clear();
            GUI.tap = tap;
            foreach (var behaviour in Behaviours())
                if (Running(behaviour))
                {
                    GUI.matrix = Matrix4x4.identity;
                    Call(behaviour, "OnGUI");
                }
            GUI.tap = null;
            if (Application.levelToLoad != null) Load(Application.levelToLoad);
        }

        static void Load(string scene)
        {
            Application.levelToLoad = null;
            foreach (var gameObject in objects.Where(o => !o.kept).ToList()) Object.Destroy(gameObject);
            Application.loadedLevelName = scene;
            Print("load scene: " + scene);
            SceneLoaded?.Invoke(scene);
        }

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        static bool Running(MonoBehaviour behaviour) => !behaviour.Gone && behaviour.gameObject.activeSelf;

        internal static void Call(MonoBehaviour behaviour, string method, object value = null)
        {
            var found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            found?.Invoke(behaviour, found.GetParameters().Length == 0 ? null : new[] { value });
        }

        internal static void Print(string line) => Console.WriteLine(line);
    }
}
