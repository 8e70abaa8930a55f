namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Represents a callback to be invoked when an invitation is received.
    /// </summary>
    public delegate void InvitationReceivedDelegate(Multiplayer.Invitation invitation, bool
                                                        shouldAutoAccept);
}
