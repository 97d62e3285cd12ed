using System;
using System.Collections.Generic;
using SDK.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The game keeps static state (PlayerPrefs, the Instance fields), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Fresh engine state for each test, the stand-in's log as a list, and the phone scene of the start.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected const string Activity = "com.unity3d.player.UnityPlayer.currentActivity";
    protected readonly List<string> log = new List<string>();
    protected PhoneScene scene;

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Application.platform = RuntimePlatform.LinuxEditor;
        Advertisement.testResult = null;
        AndroidJavaObject.calls.Clear();
        ConstantSdk.listMoreApp.Clear();
        Application.logMessageReceived += Collect;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= Collect;
    }

    void Collect(string condition, string stackTrace, LogType type)
    {
        log.Add(condition);
    }

    protected void Load()
    {
        scene = new PhoneScene();
        scene.Start();
    }

    protected void Type(string line)
    {
        Assert.Null(scene.Type(line));
    }

    protected T Get<T>(string name)
    {
        return scene.Find(name).GetComponent<T>();
    }

    protected bool Shown(string name)
    {
        return scene.Find(name).activeSelf;
    }

    /// <summary>
    /// The JNI calls recorded so far, as "class.method(arguments)".
    /// </summary>
    protected List<string> Calls()
    {
        return AndroidJavaObject.calls.ConvertAll(c => c.className + "." + c.method + "(" + string.Join(", ", c.args) + ")");
    }

    /// <summary>
    /// The listener proxy handed to the last call of that method, as Java would keep it.
    /// </summary>
    protected AndroidJavaProxy Proxy(string method)
    {
        object[] args = AndroidJavaObject.calls.FindLast(c => c.method == method).args;
        return (AndroidJavaProxy)args[args.Length - 1];
    }
}
