// Stand-in for the Firebase Analytics SDK: each event is one log line; nothing is sent.
using System.Linq;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name, params Parameter[] parameters) =>
            UnityEngine.Debug.Log("Analytics: " + name + string.Concat(parameters.Select(p => " " + p.name + "=" + p.value)));
    }

    public class Parameter
    {
        internal readonly string name;
        internal readonly object value;

        public Parameter(string parameterName, string parameterValue) { name = parameterName; value = parameterValue; }
        public Parameter(string parameterName, long parameterValue) { name = parameterName; value = parameterValue; }
    }
}
