// Stand-in for the ad service (Unity Ads), which is not here: it shows nothing and reports each
// video as watched to the end, unless a test sets result to Skipped or Failed.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static ShowResult result = ShowResult.Finished;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("Ad: " + placementId + " " + result);
            showOptions.resultCallback?.Invoke(result);
        }
    }
}
