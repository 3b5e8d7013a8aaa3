using System;
using System.Linq;
using UnityEngine;

// Plays the engine's part: builds each scene's objects in code when it loads, as its scene file
// would (art, styles and clips are blank placeholders), and runs frames and taps.
public static class Scenes
{
    // The level-selection scenes hold LevelSelection instead of Level_Selection.
    public static bool LevelSelection;

    public static void Start(bool levelSelection)
    {
        LevelSelection = levelSelection;
        Host.SceneLoaded = Build;
        Application.LoadLevel("mainmenu");
        Host.Frame();
        Host.Frame();
    }

    public static void Build(string scene)
    {
        if (scene == "mainmenu")
        {
            var sound = new GameObject("Sound") { tag = "Sound" };
            Add(sound, typeof(Sound));
            var menu = new GameObject("Main Menu");
            Add(menu, typeof(Main_Menu));
            menu.AddComponent(typeof(AudioSource));
        }
        else if (scene.StartsWith("Level"))
        {
            var selection = new GameObject("Level Selection");
            Add(selection, LevelSelection ? typeof(LevelSelection) : typeof(Level_Selection));
            if (LevelSelection) selection.AddComponent(typeof(AudioSource));
        }
        else if (scene == "Game")
        {
            var handler = (Level_Handler)new GameObject("Level Handler").AddComponent(typeof(Level_Handler));
            handler.Levels = Enumerable.Range(1, 8).Select(i => new GameObject("Level " + i)).ToArray();
            ((mobilebuttons)new GameObject("Mobile Buttons").AddComponent(typeof(mobilebuttons))).forMobile = true;
        }
    }

    // Adds the script and gives each of its textures, styles and clips a blank placeholder.
    static void Add(GameObject gameObject, Type script)
    {
        var component = gameObject.AddComponent(script);
        foreach (var field in script.GetFields())
            if (typeof(Texture).IsAssignableFrom(field.FieldType)) field.SetValue(component, new Texture2D(1, 1));
            else if (field.FieldType == typeof(GUIStyle)) field.SetValue(component, new GUIStyle());
            else if (field.FieldType == typeof(AudioClip))
                field.SetValue(component, new AudioClip { name = field.Name == "backGround_Music" ? "music" : "button" });
    }

    // The names of the loaded objects that are switched on.
    public static string[] Active() => Host.Objects.Where(o => o.activeSelf).Select(o => o.name).ToArray();

    // One line of input: "click X Y", "wait N" or "send METHOD N". False when it cannot be read.
    public static bool Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 3 && words[0] == "click" && float.TryParse(words[1], out var x) && float.TryParse(words[2], out var y))
        {
            Host.Frame(x, y);
            Host.Frame();
        }
        else if (words.Length == 2 && words[0] == "wait" && int.TryParse(words[1], out var frames))
            for (int i = 0; i < frames; i++) Host.Frame();
        else if (words.Length == 3 && words[0] == "send" && int.TryParse(words[2], out var value))
            foreach (var gameObject in Host.Objects.ToList()) gameObject.SendMessage(words[1], value);
        else
            return false;
        return true;
    }
}
