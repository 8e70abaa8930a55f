/*
 * Declares an internal client that saves or loads byte data by slot number, answering through a
 * listener.
 */
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.Native
{
    internal interface AppStateClient
    {
        void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);

        void LoadState(int slot, OnStateLoadedListener listener);
    }
}
