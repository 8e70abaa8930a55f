/*
 * Declares a callback type that reports progress for an id and returns a success flag.
 */
using System;

namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
