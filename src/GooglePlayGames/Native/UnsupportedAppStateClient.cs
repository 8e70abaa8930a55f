/*
 * Implements AppStateClient so that every load or update call fails with NotImplementedException
 * carrying the one message given at construction.
 */
using System;
using GooglePlayGames.OurUtils;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.Native
{
  /// <summary>
  /// Provides an implementation of AppStateClient
  /// which throws NotImplementedException in all attempts to use it.
  /// This class is used on platforms which do not have the GPG plugin available.
  /// </summary>
  internal class UnsupportedAppStateClient : AppStateClient
  {
    private readonly string mMessage;

    internal UnsupportedAppStateClient(string message)
    {
      // The message is passed through Misc.CheckNotNull once and stored, and both methods reuse it
      // unchanged.
      mMessage = Misc.CheckNotNull(message);
    }
    public void LoadState(int slot, OnStateLoadedListener listener)
    {
      throw new NotImplementedException(mMessage);
    }

    public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener)
    {
      throw new NotImplementedException(mMessage);
    }


  }
}
