// Stand-in for the MRGS gameplay analytics: each event is a log line with its parameters.
using System.Collections.Generic;
using System.Linq;

namespace games.my.mrgs.gameplay
{
    public class MGPParameters : Dictionary<string, object> { }

    public class MGP
    {
        public static MGP instance { get; } = new MGP();

        public void Event(string name, MGPParameters parameters) =>
            UnityEngine.Debug.Log("MGP: " + name + " " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)));
    }
}
