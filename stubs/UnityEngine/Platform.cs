// A stand-in for the Unity engine, not the engine itself: screen, time, input, saved settings,
// scenes and the device. What a player would see outside the GUI is printed as one line.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; internal set; } = 1024;

        public static int height { get; internal set; } = 768;
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;

        // One frame at 60 frames a second.
        public static float deltaTime => timeScale / 60;
    }

    public struct Touch
    {
    }

    public static class Input
    {
        public static bool multiTouchEnabled { get; set; }

        public static Touch[] touches { get; internal set; } = new Touch[0];
    }

    // Kept in memory, as a device keeps them.
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Application
    {
        internal static string levelToLoad;

        public static string loadedLevelName { get; internal set; } = "";

        // Carried out at the end of the frame.
        public static void LoadLevel(string name) => levelToLoad = name;

        // Printed, never fetched.
        public static void OpenURL(string url) => Host.Print("open url: " + url);
    }

    public enum AndroidActivityIndicatorStyle
    {
        Large
    }

    public static class Handheld
    {
        static AndroidActivityIndicatorStyle style;

        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => Handheld.style = style;

        public static void StartActivityIndicator() => Host.Print("spinner: started (" + style + ")");
    }
}
