// Stand-in for the Unity Ads service: no video is ever ready unless a test's own call sets the
// result that the next video ends with.
namespace UnityEngine.Advertisements
{
    using System;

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
        /// <summary>
        /// Null means no video is ready; only tests set it.
        /// </summary>
        public static ShowResult? testResult;

        public static bool IsReady()
        {
            return testResult.HasValue;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Show video " + placementId + ": " + testResult.Value);
            options.resultCallback(testResult.Value);
        }
    }
}
