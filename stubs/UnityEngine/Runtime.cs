// Stand-in for the Unity engine: time, input, the application, saved settings and the media
// components, with the few stand-in-only settings the example sets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        internal static bool inFixedUpdate;

        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        /// <summary>
        /// Fixed at 0.02 seconds, Unity's default, whereas Unity lets scripts change it.
        /// </summary>
        public static float fixedDeltaTime => 0.02f;
        public static float deltaTime => inFixedUpdate ? fixedDeltaTime : fixedDeltaTime * timeScale;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static float GetAxis(string axisName)
        {
            // An axis that was never set reads 0 here, whereas Unity throws for an axis not set up
            // in its input settings.
            return axes.GetValueOrDefault(axisName);
        }

        // Stand-in only: the key is down during the next frame.
        public static void PressKey(KeyCode key)
        {
            pressed.Add(key);
        }

        // Stand-in only: the axis stays at this value until set again.
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        internal static void NextFrame()
        {
            down.Clear();
            down.UnionWith(pressed);
            pressed.Clear();
        }
    }

    public enum KeyCode
    {
        Escape,
        Space
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        // Stand-in setting: reachable unless the example or a test says otherwise.
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        // Stand-in only: the last address handed to OpenURL.
        public static string openedURL { get; private set; }

        public static event Action quitting;

        public static void LoadLevel(string name)
        {
            // A name not in the list gives index -1, so nothing loads and nothing is reported,
            // unlike Unity, which logs an error.
            LoadLevel(Array.IndexOf(Engine.scenes, name));
        }

        public static void LoadLevel(int index)
        {
            Engine.pendingScene = index;
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
        }

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        // Stand-in only: the file the settings are loaded from and saved to, as a phone keeps them.
        public static string path
        {
            get { return file; }
            set
            {
                file = value;
                values.Clear();
                if (File.Exists(file))
                {
                    foreach (string[] entry in File.ReadAllLines(file).Select(line => line.Split('\t', 3)))
                    {
                        values[entry[1]] = entry[0] == "int" ? int.Parse(entry[2], CultureInfo.InvariantCulture)
                            : entry[0] == "float" ? float.Parse(entry[2], CultureInfo.InvariantCulture) : entry[2];
                    }
                }
            }
        }

        // Stand-in only: everything saved, for the example to print.
        public static IReadOnlyDictionary<string, object> all => values;

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.GetValueOrDefault(key) is int value ? value : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return values.GetValueOrDefault(key) is float value ? value : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.GetValueOrDefault(key) as string ?? defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }

        static void Set(string key, object value)
        {
            values[key] = value;
            // Every change is written to the file at once here, whereas Unity writes on
            // PlayerPrefs.Save or when the application quits.
            Save();
        }

        static void Save()
        {
            if (file != null)
            {
                File.WriteAllLines(file, values.Select(entry => (entry.Value is int ? "int" : entry.Value is float ? "float" : "string")
                    + "\t" + entry.Key + "\t" + Convert.ToString(entry.Value, CultureInfo.InvariantCulture)));
            }
        }
    }

    public static class RenderSettings
    {
        public static Material skybox { get; } = new Material();
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string propertyName, float value)
        {
            floats[propertyName] = value;
        }

        public float GetFloat(string propertyName)
        {
            return floats.GetValueOrDefault(propertyName);
        }
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Component
    {
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        public AudioClip clip { get; set; }

        // Plays the clip on a new object at the position, which is destroyed once the clip ends.
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            GameObject gameObject = new GameObject("One shot audio");
            gameObject.transform.position = position;
            AudioSource source = gameObject.AddComponent<AudioSource>();
            source.clip = clip;
            source.Play();
            Destroy(gameObject, clip.length);
        }

        public void Play()
        {
            // Play only sets isPlaying, which stays true until Stop; Unity clears it when a clip
            // that does not loop ends.
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Animator : Component
    {
        // Stand-in only: the bool parameters set so far.
        public Dictionary<string, bool> parameters { get; } = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public bool GetBool(string name)
        {
            return parameters.GetValueOrDefault(name);
        }
    }

    public class Camera : Component
    {
    }

    public class Sprite : Object
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Application.LoadLevel(sceneBuildIndex);
        }
    }
}
