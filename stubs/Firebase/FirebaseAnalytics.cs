// Stand-in for the Firebase Analytics SDK: each event is one log line; nothing is sent.
namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name) => UnityEngine.Debug.Log("Analytics: " + name);
    }
}
