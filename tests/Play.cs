using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes with the example's own commands.</summary>
static class Play
{
    // Loads a scene as the example builds it, on a fresh install at the given level, with the given keys set to 1.
    public static void Load(string scene, int level = 1, params string[] keys)
    {
        Scenes.Register();
        Preferences.Instance.Reset();
        Preferences.Instance.Level = level;
        foreach (string key in keys)
            PlayerPrefs.SetInt(key, 1);
        Time.timeScale = 1;
        SceneManager.LoadScene(scene);
    }

    // Runs the commands; returns what they printed: the Android activity's lines and the player's log.
    public static string Do(params string[] commands) => Output(() => Array.ForEach(commands, Program.Run));

    public static string Output(Action action)
    {
        StringWriter output = new StringWriter();
        TextWriter stdout = Console.Out, stderr = Console.Error;
        Console.SetOut(output);
        Console.SetError(output);
        try { action(); }
        finally { Console.SetOut(stdout); Console.SetError(stderr); }
        return output.ToString();
    }

    public static string[] Kills(int count) => Enumerable.Repeat("call LevelComplete OnDieEnemy", count).ToArray();
    public static GameObject Obj(string name) => Program.Find(name);
    public static T Get<T>(string name) => Obj(name).GetComponent<T>();
    public static bool Shown(string name) => Obj(name).activeInHierarchy;
}
