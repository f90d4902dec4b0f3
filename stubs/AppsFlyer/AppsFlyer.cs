// Stand-in for the AppsFlyer SDK (AppsFlyerSDK.AppsFlyer): events are one log line each; nothing is sent.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace AppsFlyerSDK
{
    public static class AppsFlyer
    {
        private static string currencyCode;
        private static bool isDebug;

        public static void setCurrencyCode(string code) => currencyCode = code;

        public static void setIsDebug(bool shouldEnable) => isDebug = shouldEnable;

        public static void initSDK(string devKey, string appID, UnityEngine.MonoBehaviour gameObject) => UnityEngine.Debug.Log("AppsFlyer: init");

        public static void startSDK() => UnityEngine.Debug.Log("AppsFlyer: started");

        /// <summary>
        /// Always gives this fixed string, where the real SDK returns the AppsFlyer id it assigned
        /// to this install.
        /// </summary>
        public static string getAppsFlyerId() => "local-appsflyer-id";

        public static void sendEvent(string eventName, Dictionary<string, string> eventValues) =>
            UnityEngine.Debug.Log("AppsFlyer: " + eventName + string.Concat(eventValues.Select(p => " " + p.Key + "=" + p.Value)) + (currencyCode == null ? "" : " " + currencyCode));

        public static void AFLog(string methodName, string str)
        {
            if (isDebug) UnityEngine.Debug.Log("AppsFlyer " + methodName + ": " + str);
        }

        public static Dictionary<string, object> CallbackStringToDictionary(string str) =>
            JsonConvert.DeserializeObject<Dictionary<string, object>>(str) ?? new Dictionary<string, object>();
    }

    public static class AFInAppEvents
    {
        public const string CUSTOM_2 = "af_custom_2";
        public const string CUSTOM_3 = "af_custom_3";
    }
}
