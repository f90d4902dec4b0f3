/*
 * Serializable save record whose id, data and server time all arrive as strings.
 */
using UnityEngine;

namespace com.welrimex.saves
{
    [System.Serializable]
    public class ResponseSaveDataDto
    {
        public string id;
        public string data;
        public string serverTime;
    }
}
