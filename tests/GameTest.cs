using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scene is one static world, and each test works in its own directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test works in its own temporary directory holding a copy of Assets/data.json, and loads
/// scenes as the program does, through the example's scene builder.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly string home = Directory.GetCurrentDirectory();
    readonly string dir = Directory.CreateTempSubdirectory("pinball").FullName;

    protected GameTest()
    {
        Directory.CreateDirectory(Path.Combine(dir, "Assets"));
        File.Copy(Path.Combine(AppContext.BaseDirectory, "Assets", "data.json"), Path.Combine(dir, "Assets", "data.json"));
        Directory.SetCurrentDirectory(dir);
    }

    public void Dispose()
    {
        foreach (KeyCode key in Enum.GetValues<KeyCode>())
        {
            Input.Release(key);
        }
        Directory.SetCurrentDirectory(home);
        Directory.Delete(dir, true);
    }

    protected static void Scores(params float[] scores)
    {
        File.WriteAllText("Assets/data.json", JsonConvert.SerializeObject(new { scores }));
    }

    protected static float[] Saved()
    {
        return JsonConvert.DeserializeObject<Dictionary<string, float[]>>(File.ReadAllText("Assets/data.json"))["scores"];
    }

    /// <summary>
    /// Loads the scene and runs its first frame.
    /// </summary>
    protected static void Load(string sceneName)
    {
        SceneBuilder.Load(sceneName);
        Host.Frame();
    }

    protected static string Scene
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    protected static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static float Score
    {
        get { return Get<score>("score").point; }
    }

    protected static int Gauge
    {
        get { return Get<hscore>("hscore").A; }
    }

    /// <summary>
    /// The ball touches the named object.
    /// </summary>
    protected static void Hit(string name)
    {
        Host.Touch(GameObject.Find("ball"), GameObject.Find(name));
    }

    protected static void Click(string name)
    {
        Get<Button>(name).OnPointerClick(new PointerEventData());
    }

    protected static void Press(KeyCode key)
    {
        Input.Hold(key);
        Host.Frame();
    }

    protected static void Lift(KeyCode key)
    {
        Input.Release(key);
        Host.Frame();
    }
}
