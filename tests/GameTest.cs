using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a new install with the menu loaded, and drives the example's scenes as the host does.
public abstract class GameTest
{
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Engine.Unload();
        Engine.Quitting = false;
        PlayerPrefs.DeleteAll();
        Supersonic.Agent = new SupersonicAgent();
        SupersonicConfig.Instance.setClientSideCallbacks(false);
        foreach (var axis in new[] { "Horizontal", "Vertical", "Jump" }) CrossPlatformInputManager.SetAxis(axis, 0);
        GameManager.currentLevel = 0;
        Console.SetOut(output);
        Host.Start();
    }

    // runs the host's commands; returns all printed so far
    protected string Run(params string[] commands)
    {
        foreach (var command in commands) Host.Exec(command);
        return output.ToString();
    }

    // opens a scene and runs its first frame
    protected static void Open(int scene)
    {
        Application.LoadLevel(scene);
        Engine.Flush();
        Engine.Frame();
    }

    protected static GameObject Obj(string name) => Engine.Objects().First(o => o.name == name);
    protected static T Get<T>(string name) => Obj(name).GetComponent<T>();
    protected static Transform Car() => GameObject.FindWithTag("Player").transform;
    protected static WheelCollider Hub(string car, string wheel) => GameObject.Find(car + "/WheelsHubs/WheelHub" + wheel).GetComponent<WheelCollider>();
}
