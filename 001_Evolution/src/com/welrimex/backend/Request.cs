/*
 * Request interface with two string forms, and a struct holding a server url and key.
 */
using UnityEngine;
using UnityEngine.Networking;

namespace com.welrimex.backend
{
    public interface IRequest
    {
        string ToString();
        string ToParametrs();
    }

    public struct ServerConfig
    {
        public string url;
        public string key;
    }
}
