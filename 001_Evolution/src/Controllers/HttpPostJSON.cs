/*
 * Posts a JSON string to the given URL on a new HttpClient and, once a response arrives, logs
 * whether its status code reports success.
 */
using Evolution.Models;
using UnityEngine;
using CI.HttpClient;

namespace Controllers
{
    public class HttpPostJSON
    {
        public static void SendJson(string url, string json)
        {
            new HttpClient().Post(new System.Uri(url), new StringContent(json), (r) =>
            {
                if (r != null)
                {
                    var isSuccess = r.IsSuccessStatusCode;
                    Debug.LogFormat("HTTPPostJSON: {0}", isSuccess);
                }
            });
        }
    }
}
