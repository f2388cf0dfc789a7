// Stand-in for Firebase Analytics (not the SDK's code): no network; keeps the events logged.
using System.Collections.Generic;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        /// <summary>Stand-in read-back: event names, in order.</summary>
        public static readonly List<string> Logged = new List<string>();
        public static void LogEvent(string name) => Logged.Add(name);
    }
}
