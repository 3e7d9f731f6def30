using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh: a new save folder, no objects, the rolls fixed, the scenes
/// registered as the start registers them.
/// </summary>
public abstract class HostFixture : IDisposable
{
    protected readonly string saveFolder;

    protected HostFixture()
    {
        saveFolder = Path.Combine(Path.GetTempPath(), "farm-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(saveFolder);
        Host.Reset(saveFolder);
        UnityEngine.Random.InitState(1);
        Program.RegisterScenes();
    }

    /// <summary>
    /// Plays the start's commands, one a line; returns what they print.
    /// </summary>
    protected string Play(params string[] lines)
    {
        string printed = "";
        foreach (string line in lines)
        {
            string output = Program.Run(line);
            if (output != null) printed += output + "\n";
        }
        return printed;
    }

    /// <summary>
    /// Quits and starts again on the same save folder: what is saved is still there.
    /// </summary>
    protected void Restart()
    {
        Assert.Equal(0, Host.ExceptionCount);
        Host.Quit();
        Host.Reset(saveFolder);
        UnityEngine.Random.InitState(1);
    }

    protected static T Find<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    public void Dispose()
    {
        Host.Quit();
        Assert.Equal(0, Host.ExceptionCount);
        try { Directory.Delete(saveFolder, true); } catch (IOException) { }
    }
}
