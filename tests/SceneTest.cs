using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's scene is one, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds its scene through the example's Scenes and runs in a new folder of its own, where
/// PlayerPrefs and captures go; TEMP is unset, as on a phone. What is logged is kept in log.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly string root = Directory.CreateTempSubdirectory().FullName;
    readonly string before = Directory.GetCurrentDirectory();
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter log = new StringWriter();

    protected SceneTest()
    {
        Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(root, "game")).FullName);
        Environment.SetEnvironmentVariable("TEMP", null);
        Console.SetOut(log);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.SetCurrentDirectory(before);
        Directory.Delete(root, true);
    }

    /// <summary>The scene after its first frame, in which Start runs.</summary>
    protected static GameObject Start(string script)
    {
        GameObject game = Scenes.Build(script);
        Engine.Frame();
        return game;
    }

    protected static T Of<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    protected static string SpriteOf(string name) => Of<tk2dSprite>(name).spriteName;

    protected static Vector3 At(string name) => GameObject.Find(name).transform.position;

    protected static int Ads => adsManager.Instance.shown.Count;
}
