namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Indicates whether the <see cref="ISavedGameClient.ReadSavedGame"/> and 
    /// <see cref="ISavedGameClient.OpenWithAutomaticConflictResolution"/> should read from the cache or always go to the network. In either case
    /// the data read from the server will update the cache.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// The read operation will first attempt to read from the network and if that fails it
        /// will look in the local device cache for the data.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// The read operation will bypass the locally cached version of the data and request data from the network.
        /// </summary>
        ReadNetworkOnly
    }
}
