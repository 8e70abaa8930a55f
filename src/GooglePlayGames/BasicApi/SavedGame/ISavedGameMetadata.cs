using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Saved game metadata interface.
    /// </summary>
    public interface ISavedGameMetadata
    {
        /// <summary>
        /// Gets a value indicating whether the underlying <see cref="ISavedGameClient"/> is open.
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// Gets the file name representing this saved game.
        /// </summary>
        string Filename { get; }

        /// <summary>
        /// Gets the description of the saved game, for developer use only.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Gets the URL of the image used to represent this saved game visually.
        /// </summary>
        string CoverImageURL { get; }

        /// <summary>
        /// Gets the total amount of time played for the game.
        /// </summary>
        TimeSpan TotalTimePlayed { get; }

        /// <summary>
        /// Gets the last modified timestamp.
        /// </summary>
        DateTime LastModifiedTimestamp { get; }
    }
}
