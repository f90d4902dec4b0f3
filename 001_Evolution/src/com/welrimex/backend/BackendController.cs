using System;
using CI.HttpClient;
using com.welrimex.common;
using com.welrimex.common.models;
using com.welrimex.gdpk.models;
using com.welrimex.saves;

namespace com.welrimex.backend {
    public class BackendController {
        private static BackendController _instance;
        private ServerConfig serverConfig;
        private long _userId;
        private static string pathApp;
        private string _deviceId;
        private string _idfa;
        private string _appVersion;

        public Controllers.PolicyRepositories policyRepositories = new Controllers.PolicyRepositories();

        /// <summary>
        /// Single shared controller, reached through this property rather than by constructing new
        /// ones.
        /// </summary>
        public static BackendController Instance => null;
        public static string PathApp => null;

        public void startLoader(Action onUserIdReceived)
        {}

        public long UserId { get; private set; }

        public void saveData(string json, Action<string> callback)
        {}

        public bool loadData(Action<string> callback)
        { return false; }

        public void loadDataFB(string fbInfoUserId, Action<string> callback)
        {}

        public void openTerms()
        {}

        public void openPrivacy()
        {}

        /// <summary>
        /// The callback runs once the server has answered with a user id, so later saves and loads
        /// can use it.
        /// </summary>
        public void acceptPrivacy(Action onUserIdReceived)
        {}

        public void rejectPrivacy(Action onUserIdReceived)
        {}

        public void historyPrivacy(Action onUserIdReceived)
        {}

        private PolicyDto createPolicyDto()
        { return new PolicyDto(); }

        /// <summary>
        /// Optional timeout in seconds; null keeps the client default.
        /// </summary>
        private void reqPost<T>(Action<ResponseDto<T>> responseData, IRequest request, string method, int? timeout = null)
        {}

        private void reqPut<T>(Action<ResponseDto<T>> responseData, IRequest request, string method)
        {}

        private void reqGet<T>(Action<ResponseDto<T>> responseData, IRequest request, string method)
        {}

        /// <summary>
        /// Builds the handler that turns the raw HTTP response into a typed response object and
        /// passes it to the caller.
        /// </summary>
        private Action<HttpResponseMessage> reqSend<T>(Action<ResponseDto<T>> responseData, IRequest request, string method, HttpClient client, int? timeout = null)
        { return default(Action<HttpResponseMessage>); }
    }
}
