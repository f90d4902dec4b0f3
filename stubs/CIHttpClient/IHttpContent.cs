using System.Collections.Generic;
using System.IO;

namespace CI.HttpClient
{
    /// <summary>
    /// Describes a request body: its length, content type, stream, read action and extra headers.
    /// </summary>
    public interface IHttpContent
    {
        /// <summary>
        /// Gets the content length in bytes
        /// </summary>
        long GetContentLength();

        /// <summary>
        /// Gets the content type header value, i.e. JSON
        /// </summary>
        string GetContentType();

        /// <summary>
        /// Read the content as a stream
        /// </summary>
        Stream ReadAsStream();

        /// <summary>
        /// Says how the body stream is consumed while the request is sent.
        /// </summary>
        ContentReadAction ContentReadAction { get; }

        IDictionary<string, string> Headers { get; }
    }
}
