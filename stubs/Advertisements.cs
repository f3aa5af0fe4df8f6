// Stand-in for the Unity Ads service, which is not rebuilt here: a loaded placement is ready until its ad
// is shown, and showing one only writes it to the log.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public class ShowOptions
    {
    }

    public static class Advertisement
    {
        static HashSet<string> loaded = new HashSet<string>();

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
        }
    }
}
