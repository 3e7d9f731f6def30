// Stand-in for Unity Ads (UnityEngine.Advertisements, not rebuilt): no ad is ever shown, so Show
// answers Failed at once, unless a test has set TestResult to the answer it wants.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        /// <summary>
        /// The answer the next ads give; only a test sets it. Host.Reset puts it back to Failed.
        /// </summary>
        public static ShowResult TestResult = ShowResult.Failed;

        internal static void HostReset()
        {
            TestResult = ShowResult.Failed;
        }

        public static void Show(ShowOptions showOptions)
        {
            if (showOptions != null && showOptions.resultCallback != null)
                showOptions.resultCallback(TestResult);
        }
    }
}
