/*
 * Stand-in for Firebase Analytics (an outside service, not rebuilt): an event is printed as an
 * `[analytics]` host line.
 */
using UnityEngine;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name) => Host.Print("[analytics] " + name);
    }
}
