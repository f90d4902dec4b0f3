using System;
using CI.HttpClient;
using com.welrimex.common;
using com.welrimex.common.models;
using com.welrimex.gdpk.models;
using com.welrimex.saves;
using Evolution.Models;
using Newtonsoft.Json;
using UnityEngine;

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
        public static BackendController Instance => _instance ?? (_instance = new BackendController());
        public static string PathApp => pathApp ?? (pathApp = Application.persistentDataPath);

        /// <summary>
        /// The server of this build (a development build talks to QA) and who the device is.
        /// </summary>
        private BackendController()
        {
            serverConfig = BackendConfig.serverConfigs[Debug.isDebugBuild ? BuildType.QA : BuildType.Release];
            _deviceId = SystemInfo.deviceUniqueIdentifier;
            _idfa = AdvertisingInfo.Id;
            _appVersion = Application.version;
            policyRepositories.load();
        }

        /// <summary>
        /// Each start asks the server for the user (and the privacy state it keeps), so the
        /// session's saves and loads go under its id.
        /// </summary>
        public void startLoader(Action onUserIdReceived)
        {
            historyPrivacy(onUserIdReceived);
        }

        public long UserId { get; private set; }

        /// <summary>
        /// The save goes to the server under the user's ids; the callback hears the answer's status
        /// (null when the server could not be reached).
        /// </summary>
        public void saveData(string json, Action<string> callback)
        {
            PersistentData data = PersistentData.Instance;
            var request = new SaveDataDto { userId = UserId, fbId = data.FBInfo.userId, appleId = data.AppleId, data = json };
            reqPost<ResponseSaveDataDto>(response => callback?.Invoke(response?.status), request, BackendConfig.SET_SAVEDATA);
        }

        /// <summary>
        /// The user's save from the server; false, and no request, while the user id is unknown.
        /// </summary>
        public bool loadData(Action<string> callback)
        {
            if (UserId == 0)
                return false;
            reqGet<ResponseSaveDataDto>(response => callback(response?.data?.data), null, BackendConfig.GET_SAVEDATA_USER_ID + UserId);
            return true;
        }

        public void loadDataFB(string fbInfoUserId, Action<string> callback)
        {
            reqGet<ResponseSaveDataDto>(response => callback(response?.data?.data), null, BackendConfig.GET_SAVEDATA_FB + fbInfoUserId);
        }

        public void openTerms()
        {
            Application.OpenURL(BackendConfig.TERMS_URL);
        }

        public void openPrivacy()
        {
            Application.OpenURL(BackendConfig.PRIVACY_URL);
        }

        /// <summary>
        /// The callback runs once the server has answered with a user id, so later saves and loads
        /// can use it.
        /// </summary>
        public void acceptPrivacy(Action onUserIdReceived)
        {
            privacy(BackendConfig.ACCEPT_METHOD, onUserIdReceived);
        }

        public void rejectPrivacy(Action onUserIdReceived)
        {
            privacy(BackendConfig.REJECT_METHOD, onUserIdReceived);
        }

        public void historyPrivacy(Action onUserIdReceived)
        {
            privacy(BackendConfig.STATUS_METHOD, onUserIdReceived);
        }

        /// <summary>
        /// The server keeps the device's answer (or tells it); the user id, the state and its time
        /// are kept on the device, in the prefs and the policy file. Unreached, the backend is
        /// marked as not up to date.
        /// </summary>
        private void privacy(string method, Action onUserIdReceived)
        {
            reqPost<ResponseUserDto>(response =>
            {
                bool reached = response != null && response.status == "ok";
                PlayerPrefs.SetInt(BackendConfig.BACKEND_UP_TO_DATE_PREFS_KEY, reached ? 1 : 0);
                if (reached)
                {
                    UserId = response.data.id;
                    PolicyStateType state = response.data.lastPolicy.status == null ? PolicyStateType.None
                        : response.data.acceptedLastPolicy ? PolicyStateType.Accepted : PolicyStateType.Rejected;
                    PlayerPrefs.SetInt(BackendConfig.PRIVACY_STATE_PREFS_KEY, (int)state);
                    PlayerPrefs.SetString(BackendConfig.PRIVACY_UPDATE_TIMESTAMP_PREFS_KEY, response.data.lastPolicy.time.ToString());
                    policyRepositories.policyModel.accept = state == PolicyStateType.Accepted;
                    if (state == PolicyStateType.Accepted)
                        policyRepositories.accepting();
                    else
                        policyRepositories.save();
                }
                onUserIdReceived?.Invoke();
            }, createPolicyDto(), method);
        }

        private PolicyDto createPolicyDto()
        { return new PolicyDto { deviceId = _deviceId, idfa = _idfa, appVersion = _appVersion }; }

        /// <summary>
        /// Optional timeout in seconds; null keeps the client default.
        /// </summary>
        private void reqPost<T>(Action<ResponseDto<T>> responseData, IRequest request, string method, int? timeout = null)
        {
            var client = new HttpClient();
            client.Post(new Uri(serverConfig.url + method), new StringContent(request.ToString()), reqSend(responseData, request, method, client, timeout));
        }

        private void reqPut<T>(Action<ResponseDto<T>> responseData, IRequest request, string method)
        {
            var client = new HttpClient();
            client.Put(new Uri(serverConfig.url + method), new StringContent(request.ToString()), reqSend(responseData, request, method, client));
        }

        private void reqGet<T>(Action<ResponseDto<T>> responseData, IRequest request, string method)
        {
            var client = new HttpClient();
            client.Get(new Uri(serverConfig.url + method + (request == null ? "" : "?" + request.ToParametrs())), HttpCompletionOption.AllResponseContent, reqSend(responseData, request, method, client));
        }

        /// <summary>
        /// Builds the handler that turns the raw HTTP response into a typed response object and
        /// passes it to the caller.
        /// </summary>
        private Action<HttpResponseMessage> reqSend<T>(Action<ResponseDto<T>> responseData, IRequest request, string method, HttpClient client, int? timeout = null)
        {
            return response =>
            {
                string text = response.ReadAsString();
                Debug.Log("Backend " + method + ": " + (int)response.StatusCode);
                responseData(text.Length > 0 ? JsonConvert.DeserializeObject<ResponseDto<T>>(text) : null);
            };
        }
    }
}
