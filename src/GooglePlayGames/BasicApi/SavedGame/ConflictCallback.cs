/*
 * Defines how a saved-game conflict is settled. The callback receives a resolver plus the metadata
 * and bytes of both snapshots, and it keeps one by passing either the original or the unmerged
 * metadata to ChooseMetadata. The enum lists fixed choices instead.
 */
using UnityEngine.SocialPlatforms;


namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Defines the callbacks used in conflict resolution. This delegate is
    /// invoked when there's a conflict between the current snapshot of a saved
    /// game and the snapshot being committed.
    /// 
    /// The app should call <see cref="IConflictResolver.ChooseMetadata"/> to indicate which
    /// snapshot to keep.
    /// </summary>
    public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData, ISavedGameMetadata unmerged, byte[] unmergedData);


    /// <summary>
    /// Used by a <see cref="ConflictCallback"/> to indicate which data to keep when a conflict is detected.
    /// </summary>
    public interface IConflictResolver
    {
        /// <summary>
        /// Indicate which of the two conflicting snapshots is to be kept. The
        /// value passed should be either the original metadata or the unmerged
        /// metadata passed in the call to ConflictCallback.
        /// </summary>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }


    /// <summary>
    /// Each member names a fixed pick between the original and unmerged snapshots.
    /// </summary>
    public enum ConflictResolutionStrategy
    {
        UseLongestPlaytime,
        UseOriginal,
        UseUnmerged
    }
}
