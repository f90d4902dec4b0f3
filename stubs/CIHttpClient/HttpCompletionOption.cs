namespace CI.HttpClient
{
    /// <summary>
    /// Options for HTTP Request completion.
    /// AllResponseContent tells the request to immediately download the body of the response.
    /// StreamResponseContent tells the request to download the response as a stream.
    /// </summary>
    public enum HttpCompletionOption
    {
        /// <summary>
        /// Explicit values keep each option's number fixed if members are reordered or added.
        /// </summary>
        AllResponseContent = 0,
        StreamResponseContent = 1
    }
}
