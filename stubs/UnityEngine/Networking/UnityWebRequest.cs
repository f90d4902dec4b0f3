// Stand-in for UnityEngine.Networking.UnityWebRequest: hands on to System.Net.Http, for addresses on
// this machine only (127.0.0.0/8, localhost, [::1]); any other host answers as a phone offline would,
// with a network error, and is never reached.
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        private static readonly HttpClient client = new HttpClient();
        private readonly string method;
        private Task task;

        public string url { get; }
        public int timeout { get; set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        public bool isDone => task != null && task.IsCompleted;

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, "GET");

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            task = Send();
            return new UnityWebRequestAsyncOperation(this);
        }

        private static bool OnThisMachine(Uri uri) =>
            uri.IsLoopback || (IPAddress.TryParse(uri.Host.Trim('[', ']'), out IPAddress ip) && IPAddress.IsLoopback(ip));

        private async Task Send()
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri) || !OnThisMachine(uri))
            {
                isNetworkError = true;
                return;
            }
            try
            {
                using var request = new HttpRequestMessage(new HttpMethod(method), uri);
                // A timeout of zero or less gives a five-minute limit in this stub, whereas in
                // Unity a timeout of zero means that no timeout is applied.
                using var cts = new System.Threading.CancellationTokenSource(timeout > 0 ? TimeSpan.FromSeconds(timeout) : TimeSpan.FromMinutes(5));
                using HttpResponseMessage response = await client.SendAsync(request, cts.Token).ConfigureAwait(false);
                isHttpError = (int)response.StatusCode >= 400;
            }
            catch (Exception e) when (e is HttpRequestException || e is OperationCanceledException)
            {
                isNetworkError = true;
            }
        }

        /// <summary>
        /// Dispose does nothing in this stub; in Unity it frees the request's native resources.
        /// </summary>
        public void Dispose() { }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; }
        internal UnityWebRequestAsyncOperation(UnityWebRequest request) { webRequest = request; }
        public override bool isDone => webRequest.isDone;
    }
}
