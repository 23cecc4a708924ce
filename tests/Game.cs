/*
 * Plays the game as a user would, through the start's scene table and commands, and keeps what
 * the host printed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    /// Starts the game (no prefs file) with the options, runs the commands, returns the host lines.
    public static List<string> Run(string options, params string[] commands)
    {
        Host.Echo = false;
        // A fresh program: the game's static stage selection starts anew.
        typeof(StageManager).GetField("stageNumber", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 1);
        StageManager._isSelected = false;
        global::Play.Player.Start(("--prefs none " + options).Split(' ', System.StringSplitOptions.RemoveEmptyEntries));
        return Then(commands);
    }

    /// Runs more commands in the running game; returns all host lines so far.
    public static List<string> Then(params string[] commands)
    {
        foreach (var c in commands) global::Play.Player.Run(c);
        Assert.DoesNotContain(Host.Lines, l => l.StartsWith("[error]") || l.StartsWith("no "));
        return Host.Lines;
    }

    public static bool Shown(string name) => global::Play.Player.Find(name).activeInHierarchy;
    public static int Pref(string key) => PlayerPrefs.GetInt(key, 0);
}
