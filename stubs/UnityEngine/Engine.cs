// Stand-in for the Unity engine: the player loop that Unity runs, driven by the example a frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static int pendingScene = -1;
        internal static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

        // The build list: a scene's index is its place here.
        public static string[] scenes = new string[0];

        // Builds the objects of the scene with the given name.
        public static Action<string> build;

        public static readonly List<GameObject> objects = new List<GameObject>();

        // One frame of fixedDeltaTime.
        public static void Frame()
        {
            Time.time += Time.fixedDeltaTime * Time.timeScale;
            Input.NextFrame();
            if (pendingScene >= 0)
            {
                foreach (GameObject gameObject in objects.ToArray())
                {
                    if (!gameObject.keptOnLoad)
                    {
                        gameObject.Kill();
                    }
                }
                Application.loadedLevel = pendingScene;
                Application.loadedLevelName = scenes[pendingScene];
                pendingScene = -1;
                build(Application.loadedLevelName);
            }
            // Awake comes at the next frame here, unlike Unity, which calls it when a component is
            // added to an active object.
            Send("Awake", behaviour => !behaviour.awoken && (behaviour.awoken = true));
            Send("Start", behaviour => !behaviour.started && (behaviour.started = true));
            if (Time.timeScale != 0f)
            {
                Time.inFixedUpdate = true;
                // Once per frame here; Unity may run FixedUpdate zero or several times a frame.
                Send("FixedUpdate");
                Time.inFixedUpdate = false;
            }
            Send("Update");
            foreach (var entry in routines.ToArray())
            {
                if (!Running(entry.owner) || entry.due <= Time.time)
                {
                    routines.Remove(entry);
                    Resume(entry.owner, entry.routine);
                }
            }
            Send("LateUpdate");
            foreach (var entry in destroys.ToArray())
            {
                if (entry.due <= Time.time)
                {
                    destroys.Remove(entry);
                    entry.target.Kill();
                }
            }
        }

        // Runs a coroutine up to its next wait; one whose object is gone or inactive stops.
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (Running(owner) && routine.MoveNext())
            {
                routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
            }
        }

        static bool Running(MonoBehaviour behaviour)
        {
            return behaviour && behaviour.gameObject.activeSelf;
        }

        static void Send(string message, Func<MonoBehaviour, bool> due = null)
        {
            foreach (MonoBehaviour behaviour in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray())
            {
                if (Running(behaviour) && (due == null || due(behaviour)))
                {
                    behaviour.Call(message);
                }
            }
        }
    }
}
