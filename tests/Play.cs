// What every test starts from: a fresh engine, the example's scenes, and the player's commands.
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    protected readonly List<string> said = new List<string>();

    protected Play()
    {
        Host.Reset();
        Host.Output = said.Add;
        Program.Register();
    }

    // As the program starts a scene: time runs.
    protected void Start(string scene)
    {
        Time.timeScale = 1f;
        Host.Load(scene);
        Host.Frame();
    }

    protected void Do(params string[] commands)
    {
        foreach (string c in commands) Program.Command(c);
    }

    protected GameObject At(string path)
    {
        GameObject go = Program.Lookup(path);
        Assert.True(go != null, "no object " + path);
        return go;
    }

    protected T Get<T>(string path) { return At(path).GetComponent<T>(); }

    protected game_script Game { get { return Get<game_script>("Main Camera"); } }

    // A level's mission box and controls, as example/Level.cs lays them out.
    protected const string Box = "Canvas/Mission Box/mission box";
    protected const string Controls = "Canvas/Control button";
    protected Typewriter Typer { get { return Get<Typewriter>(Box + "/mission text"); } }
    protected bool Shown(string path) { return At(path).activeInHierarchy; }

    // The level's mission text is read and tapped away, so the controls show.
    protected void Begin(string level)
    {
        Start(level);
        Do("wait 6", "click Canvas/Mission Box/mission box");
    }

    public void Dispose()
    {
        Assert.Empty(Host.errors);
        Host.Output = Console.WriteLine;
    }
}
