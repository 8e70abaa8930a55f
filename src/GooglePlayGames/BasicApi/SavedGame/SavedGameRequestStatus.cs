namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Indicates the result of a saved game request operation.
    /// </summary>
    public enum SavedGameRequestStatus
    {
        /// <summary>
        /// The operation has successfully completed.
        /// </summary>
        Success = 1, 

        /// <summary>
        /// The operation has failed due to a timeout.
        /// </summary>
        TimeoutError = -1,

        /// <summary>
        /// The operation has failed due to an internal error.
        /// </summary>
        InternalError = -2,  

        /// <summary>
        /// The operation has failed because the user is not authenticated.
        /// </summary>
        AuthenticationError = -3, 

        /// <summary>
        /// The operation has failed due to a bad input (usually an invalid filename).
        /// </summary>
        BadInputError = -4, 
    }
}
