namespace CI.HttpClient
{
    /// <summary>
    /// HTTP Request action types
    /// </summary>
    public enum HttpAction
    {
        /// <summary>
        /// Members take implicit values 0 to 4 by position, so reordering renumbers them.
        /// </summary>
        Delete,
        Get,
        Patch,
        Post,
        Put
    }
}
