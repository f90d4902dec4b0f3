namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The source from where client should attempt to retrieve a resolved
    /// Snapshot
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Read from cache if it's possible to resolve the conflict and
        /// generate a resolved Snapshot with this cache, otherwise read from
        /// network first.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Only read from Network
        /// </summary>
        ReadNetworkOnly
    };
}
