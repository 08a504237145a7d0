using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The stand-in keeps static state, as Unity does: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a first launch and drives the game with the example's own commands.</summary>
public abstract class Game
{
    protected const string Player = "\"Spiderman (7)\"";

    protected Game()
    {
        PlayerPrefs.DeleteAll();
        File.Delete(Debug.LogFile);
        GamePlay.NextButtonClicked = false;
        Do("drag 0 0");
    }

    protected static void Launch() { Host.Start(); }

    /// <summary>Each command must be carried out: a refused one fails the test.</summary>
    protected static void Do(params string[] commands)
    {
        foreach (var command in commands) Assert.Null(Host.Do(command));
    }

    /// <summary>From the menu to the level's briefing.</summary>
    protected static void Play(int level)
    {
        Launch();
        Do("press Play", "wait 0.1", "press Level" + level, "wait 0.1");
    }

    /// <summary>The briefing typed and closed: the mission runs.</summary>
    protected static void Start(int level)
    {
        Play(level);
        Do("wait 5", "press Desok", "wait 0.1");
    }

    protected static void Kill(string enemy)
    {
        Do("press Punch");
        for (int i = 0; i < 4; i++) Do("touch Fist " + enemy);
        Do("wait 0.6");
    }

    protected static GamePlay Mission { get { return Object.FindObjectOfType<GamePlay>(); } }
    protected static MenuManager Menu { get { return Object.FindObjectOfType<MenuManager>(); } }
    protected static GameObject Find(string name) { return GameObject.Find(name); }
    protected static string Log { get { return File.ReadAllText(Debug.LogFile); } }
}
