namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Represents a callback to be invoked when a match is received.
    /// Any time a callback is invoked, the developer should always update their
    /// stored match with the parameter passed to the callback.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
