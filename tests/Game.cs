using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time, each on a new device.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the scripts as the start joins them: its scenes, frames and taps, with what the engine printed.
public abstract class Game
{
    // Screen points of the buttons once the menu has slid in (1024x768).
    protected const string Play = "click 160 720", Music = "click 820 730", Fx = "click 920 730",
        More = "click 400 730", Rate = "click 640 730",
        Next = "click 916 362", Previous = "click 92 362", Back = "click 88 728", PlayLevel = "click 930 730",
        Row1 = "click 500 200", Row2 = "click 500 320";

    readonly StringWriter printed = new StringWriter();

    protected Game()
    {
        Host.Reset();
        Console.SetOut(printed);
    }

    protected static void Start(bool levelSelection = false)
    {
        Scenes.Start(levelSelection);
        Run("wait 150");
    }

    protected static void Run(params string[] lines)
    {
        foreach (var line in lines) Assert.True(Scenes.Command(line), line);
    }

    // What the engine printed since the last call.
    protected string Printed()
    {
        var text = printed.ToString();
        printed.GetStringBuilder().Clear();
        return text;
    }

    protected static string Scene => Application.loadedLevelName;

    protected static int Pref(string key) => PlayerPrefs.GetInt(key);

    protected static string[] Active => Scenes.Active();
}
