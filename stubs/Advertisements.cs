// Stand-in for the Unity Ads service, which is not rebuilt here: a loaded placement is ready until its ad
// is shown, and showing one writes it to the log and ends it as result says.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public System.Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static HashSet<string> loaded = new HashSet<string>();

        // How the next ad ends; a test may set it.
        public static ShowResult result = ShowResult.Finished;

        public static void Load(string placementId)
        {
            loaded.Add(placementId);
        }

        public static bool IsReady(string placementId)
        {
            return loaded.Contains(placementId);
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Advertisement shown: " + placementId);
            loaded.Remove(placementId);
            options.resultCallback?.Invoke(result);
        }
    }
}
