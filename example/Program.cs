/*
 * Reads command lines from standard input and runs each through Scenes.Command. After the start
 * and after each accepted line it prints the loaded scene, the switched-on objects, the labels and
 * the saved ints; a line it cannot read prints the usage instead.
 */
using System;
using System.Linq;
using UnityEngine;

// The start: "dotnet run --project example [LevelSelection]", then lines on standard input.
Scenes.Start(args.Contains("LevelSelection"));
Show();
string line;
while ((line = Console.ReadLine()) != null)
    if (Scenes.Command(line)) Show();
    else Console.WriteLine("usage: click X Y | wait N | send METHOD N");

static void Show()
{
    Console.WriteLine("scene: " + Application.loadedLevelName);
    Console.WriteLine("objects: " + string.Join(", ", Scenes.Active()));
    // Host.Labels is cleared before each OnGUI pass, so these are only the texts of the latest
    // frame.
    Console.WriteLine("labels: " + string.Join(" | ", Host.Labels.Select(text => text.Replace("\n", " "))));
    Console.WriteLine("prefs: " + string.Join(", ", Host.Prefs.Select(pref => pref.Key + "=" + pref.Value)));
}
