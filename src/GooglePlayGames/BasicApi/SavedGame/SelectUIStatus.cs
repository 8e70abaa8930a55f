namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Indicates the result of a saved game UI operation.
    /// </summary>
    public enum SelectUIStatus
    {
        /// <summary>
        /// The UI successfully created/selected a save game.
        /// </summary>
        SavedGameSelected = 1,

        /// <summary>
        /// The user has clicked the close button.
        /// </summary>
        UserClosedUI = 2, 

        /// <summary>
        /// The operation has failed due to an internal error.
        /// </summary>
        InternalError = -1, 

        /// <summary>
        /// The operation has failed due to a network timeout. This could happen even if there is network connectivity if the timeout was too small.
        /// </summary>
        TimeoutError = -2, 

        /// <summary>
        /// The operation has failed due to the user not being authenticated.
        /// </summary>
        AuthenticationError = -3, 

        /// <summary>
        /// The operation has failed due to bad input (usually an invalid filename).
        /// </summary>
        BadInputError = -4, 
    }
}
