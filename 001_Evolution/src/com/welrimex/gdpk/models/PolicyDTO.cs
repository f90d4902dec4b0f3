/*
 * Serializable user record holding device and platform fields, whether the last policy was
 * accepted, and that policy's history entry with its status and time.
 */
using UnityEngine;

namespace com.welrimex.gdpk.models
{
    [System.Serializable]
    public struct ResponseHistoryDto
    {
        public string status;
        public long time;
    }

    [System.Serializable]
    public class ResponseUserDto
    {
        public long id;
        public string deviceId;
        public int idfa;
        public int platform;
        public int time;
        public bool acceptedLastPolicy;
        public ResponseHistoryDto lastPolicy;
    }
}
