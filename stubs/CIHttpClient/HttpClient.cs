// Stand-in for the missing parts of the CI.HttpClient library (its enums and IHttpContent sit beside this
// file): requests hand on to System.Net.Http, to this machine only; the callback hears the response at once.
// A host elsewhere, or no answer, gives a response that did not succeed (status 0), as a phone offline would.
using System;
using System.IO;
using System.Net;

namespace CI.HttpClient
{
    public class HttpClient
    {
        private static readonly System.Net.Http.HttpClient client = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(5) };

        /// <summary>
        /// The completion option is ignored, so the whole body is always read before the callback
        /// runs.
        /// </summary>
        public void Get(Uri uri, HttpCompletionOption completionOption, Action<HttpResponseMessage> responseCallback) =>
            Send(HttpAction.Get, uri, null, responseCallback);

        public void Post(Uri uri, IHttpContent content, Action<HttpResponseMessage> responseCallback) =>
            Send(HttpAction.Post, uri, content, responseCallback);

        public void Put(Uri uri, IHttpContent content, Action<HttpResponseMessage> responseCallback) =>
            Send(HttpAction.Put, uri, content, responseCallback);

        private static void Send(HttpAction action, Uri uri, IHttpContent content, Action<HttpResponseMessage> responseCallback)
        {
            var response = new HttpResponseMessage();
            if (uri.IsLoopback)
            {
                try
                {
                    var request = new System.Net.Http.HttpRequestMessage(new System.Net.Http.HttpMethod(action.ToString().ToUpperInvariant()), uri);
                    if (content != null)
                    {
                        request.Content = new System.Net.Http.StreamContent(content.ReadAsStream());
                        request.Content.Headers.TryAddWithoutValidation("Content-Type", content.GetContentType());
                    }
                    // The caller is blocked here until the answer comes or the 5-second timeout
                    // passes. The library sends on another thread and calls back later, so a
                    // caller that expects the callback afterwards sees it run before Get, Post or
                    // Put returns.
                    using (System.Net.Http.HttpResponseMessage answer = client.SendAsync(request).GetAwaiter().GetResult())
                    {
                        response.StatusCode = answer.StatusCode;
                        response.body = answer.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    }
                }
                catch (Exception e) when (e is System.Net.Http.HttpRequestException || e is OperationCanceledException || e is IOException) { }
            }
            responseCallback(response);
        }
    }

    public class StringContent : IHttpContent
    {
        private readonly byte[] bytes;

        public StringContent(string content) { bytes = System.Text.Encoding.UTF8.GetBytes(content); }

        public long GetContentLength() => bytes.Length;
        public string GetContentType() => "application/json";
        public Stream ReadAsStream() => new MemoryStream(bytes);
        public ContentReadAction ContentReadAction => ContentReadAction.Single;
        public System.Collections.Generic.IDictionary<string, string> Headers { get; } = new System.Collections.Generic.Dictionary<string, string>();
    }

    public class HttpResponseMessage
    {
        internal string body = "";

        public HttpStatusCode StatusCode { get; internal set; }
        public bool IsSuccessStatusCode => (int)StatusCode >= 200 && (int)StatusCode < 300;
        public string ReadAsString() => body;
    }
}
