// Stand-in for the game's backend server, which can't be had: it listens on this machine only, keeps the
// privacy state of each device and the save data it is sent (for as long as it runs), and answers the
// client's paths (/policy/accept|reject|status, /savedata/set, /savedata/getByUserId|getByFbId|getByAppleId/<id>)
// with the JSON the client reads: {"status": "ok"|"error", "data": ...}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public static class BackendServer
    {
        private static readonly Dictionary<string, JObject> users = new Dictionary<string, JObject>();
        private static readonly Dictionary<string, JObject> saves = new Dictionary<string, JObject>();
        private static readonly object state = new object();

        /// <summary>Serves on the url (a loopback address) until the listener stops.</summary>
        public static HttpListener Start(string url)
        {
            if (!new Uri(url).IsLoopback) throw new ArgumentException("The backend stand-in listens on this machine only: " + url);
            var listener = new HttpListener();
            listener.Prefixes.Add(url.TrimEnd('/') + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try { Handle(listener.GetContext()); }
                    catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException) { }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            JObject sent = body.Length > 0 ? JObject.Parse(body) : new JObject();
            JToken data;
            lock (state)
            {
                if (path.StartsWith("/policy/")) data = Policy(path.Substring("/policy/".Length), (string)sent["deviceId"]);
                else if (path == "/savedata/set") data = Store(sent);
                else if (path.StartsWith("/savedata/getBy")) data = saves.TryGetValue(path.Substring("/savedata/".Length), out JObject save) ? save : null;
                else data = null;
            }
            var answer = new JObject { ["status"] = data != null ? "ok" : "error", ["data"] = data };
            byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString());
            context.Response.StatusCode = data != null ? 200 : 404;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>A device's user: accept or reject sets its last policy; status reads it.</summary>
        private static JObject Policy(string method, string deviceId)
        {
            if (deviceId == null) return null;
            if (!users.TryGetValue(deviceId, out JObject user))
                users[deviceId] = user = new JObject { ["id"] = users.Count + 1, ["deviceId"] = deviceId, ["acceptedLastPolicy"] = false };
            if (method == "accept" || method == "reject")
            {
                user["acceptedLastPolicy"] = method == "accept";
                user["lastPolicy"] = new JObject { ["status"] = method == "accept" ? "Accepted" : "Rejected", ["time"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
            }
            return user;
        }

        /// <summary>The save data, found again by its user id and by its Facebook or Apple id when sent.</summary>
        private static JObject Store(JObject sent)
        {
            var save = new JObject { ["id"] = sent["userId"], ["data"] = sent["data"], ["serverTime"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString() };
            saves["getByUserId/" + sent["userId"]] = save;
            if (!string.IsNullOrEmpty((string)sent["fbId"])) saves["getByFbId/" + sent["fbId"]] = save;
            if (!string.IsNullOrEmpty((string)sent["appleId"])) saves["getByAppleId/" + sent["appleId"]] = save;
            return save;
        }
    }
}
