using UnityEngine;
using Xunit;

// The engine stand-in is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no objects, no saved settings, time running, the level start as checkpoint
/// and the network reachable, then opens its scenes with the example's builder.
/// </summary>
public abstract class Play
{
    protected Play()
    {
        Scenes.Setup();
        Time.timeScale = 1f;
        while (Engine.objects.Count > 0)
        {
            foreach (GameObject gameObject in Engine.objects.ToArray())
            {
                Object.Destroy(gameObject);
            }
            Engine.Frame();
        }
        PlayerPrefs.DeleteAll();
        checkpoint.reachedcheckpoint = new Vector3(-1.78f, 1.23f, 0f);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Input.SetAxis("Horizontal", 0f);
    }

    // Opens a scene the way the game reaches it: from the main menu.
    protected static void Open(string scene)
    {
        Load("Main menu");
        if (scene != "Main menu")
        {
            Load(scene);
        }
    }

    protected static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Engine.Frame();
    }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Run(line);
        }
    }

    protected static GameObject Find(string name)
    {
        return Scenes.Find(name);
    }

    protected static T Get<T>(string name)
    {
        return Find(name).GetComponent<T>();
    }

    protected static bool Active(string name)
    {
        return Find(name).activeSelf;
    }
}
