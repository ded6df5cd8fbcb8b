using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, time scale 1 and empty PlayerPrefs.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
    }

    /// <summary>A main camera at the origin, looking along +z.</summary>
    protected static Camera MainCamera()
    {
        GameObject go = new GameObject("Main Camera") { tag = "MainCamera" };
        return go.AddComponent<Camera>();
    }

    /// <summary>An object with a unit box collider, optionally under a parent.</summary>
    protected static GameObject Box(string name, Vector3 position, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        go.AddComponent<BoxCollider>();
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>The dialogs on the camera, with the scene's objects, the panels hidden, and both fighters' Indicators.</summary>
    protected static GameDialogs Dialogs(Camera cam)
    {
        GameDialogs dialogs = cam.gameObject.AddComponent<GameDialogs>();
        dialogs.cam = cam;
        Engine.Fill(dialogs);
        foreach (GameObject panel in new[] { dialogs.success, dialogs.failed, dialogs.timesup, dialogs.gameover, dialogs.paused, dialogs.allBG, dialogs.loading })
            panel.SetActive(false);
        dialogs.fighter1.AddComponent<Indicator>();
        dialogs.fighter2.AddComponent<Indicator>();
        return dialogs;
    }

    /// <summary>A new object under the parent.</summary>
    protected static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }
}
