// Stand-in for the Facebook SDK (Facebook.Unity): Init, login, the user's first name and the access-token
// refresh, answering as StandIns.SignInSetting says (a local player: "Local"); no Facebook server is reached.
using System;
using StandIns;

namespace Facebook.Unity
{
    public static class FB
    {
        /// <summary>
        /// These ids are fixed here, where the SDK takes them from the project's Facebook settings.
        /// </summary>
        public static string AppId => "local-app";
        public static string ClientToken => "local-client-token";
        public static bool IsInitialized { get; private set; }

        public static void Init(Action onInitComplete)
        {
            IsInitialized = true;
            onInitComplete?.Invoke();
        }

        public static void LogAppEvent(string logEvent) => UnityEngine.Debug.Log("Facebook event: " + logEvent);

        /// <summary>
        /// The permissions are ignored and no login dialog is shown. The callback runs before this
        /// call returns, and its token id is a new random string on each call, where the SDK
        /// answers only once the user has finished the login.
        /// </summary>
        public static void LogInWithReadPermissions(System.Collections.Generic.IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            AccessToken.CurrentAccessToken = SignInSetting.SignedIn ? new AccessToken(SignInSetting.LocalPlayerId, Guid.NewGuid().ToString("N")) : null;
            callback(new Result { AccessToken = AccessToken.CurrentAccessToken, Error = SignInSetting.SignedIn ? null : "cancelled" });
        }

        /// <summary>The Graph API: the signed-in user's first name.</summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback) =>
            callback(new Result
            {
                Error = AccessToken.CurrentAccessToken == null ? "not signed in" : null,
                ResultDictionary = new System.Collections.Generic.Dictionary<string, object> { ["first_name"] = "Local" },
            });

        public static class Mobile
        {
            public static void RefreshCurrentAccessToken(Action<IAccessTokenRefreshResult> callback)
            {
                AccessToken.CurrentAccessToken = SignInSetting.SignedIn ? new AccessToken(SignInSetting.LocalPlayerId, Guid.NewGuid().ToString("N")) : null;
                callback?.Invoke(new AccessTokenRefreshResult { AccessToken = AccessToken.CurrentAccessToken, Error = SignInSetting.SignedIn ? null : "not signed in" });
            }
        }
    }

    public class AccessToken
    {
        public AccessToken(string userId, string tokenString)
        {
            UserId = userId;
            TokenString = tokenString;
        }

        public static AccessToken CurrentAccessToken { get; internal set; }
        public string UserId { get; }
        public string TokenString { get; }
    }

    public interface IAccessTokenRefreshResult
    {
        AccessToken AccessToken { get; }
        string Error { get; }
    }

    internal class AccessTokenRefreshResult : IAccessTokenRefreshResult
    {
        public AccessToken AccessToken { get; set; }
        public string Error { get; set; }
    }

    public static class AppEventName
    {
        public const string EarnedVirtualCurrency = "fb_mobile_earned_virtual_currency";
    }

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod
    {
        GET,
    }

    public interface IResult
    {
        string Error { get; }
        System.Collections.Generic.IDictionary<string, object> ResultDictionary { get; }
    }

    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    public interface IGraphResult : IResult { }

    internal class Result : ILoginResult, IGraphResult
    {
        public string Error { get; set; }
        public AccessToken AccessToken { get; set; }
        public System.Collections.Generic.IDictionary<string, object> ResultDictionary { get; set; } = new System.Collections.Generic.Dictionary<string, object>();
    }
}
