// Stand-in for the ad network: no ad is fetched or drawn. An ad is ready and a rewarded one
// reports Finished, unless a test sets otherwise.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool ready = true;
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady() => ready;

        public static void Show() => Show(new ShowOptions());

        public static void Show(ShowOptions options)
        {
            ShowResult shown = ready ? result : ShowResult.Failed;
            Debug.Log("Advertisement shown: " + shown);
            options.resultCallback?.Invoke(shown);
        }
    }
}
