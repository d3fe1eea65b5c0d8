// Stand-in for Unity's ad service: no ads are fetched; a show is counted and reported as finished.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static bool isSupported => true;

        // Stand-in only: how many ads were shown.
        public static int shown { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
        }

        public static bool IsReady()
        {
            return initialized;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            shown++;
            showOptions.resultCallback?.Invoke(ShowResult.Finished);
        }
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }
}
