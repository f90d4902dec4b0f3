namespace CI.HttpClient
{
    /// <summary>
    /// The action to perform after a request to read the data has finished
    /// </summary>
    public enum ContentReadAction
    {
        /// <summary>
        /// Treat the response as multipart after reading
        /// </summary>
        Multipart,

        /// <summary>
        /// Treat the ressponse as a single part after reading
        /// </summary>
        Single
    }
}
