// Stand-in for the Play Games plugin's platform (a sign-in service): sign-in succeeds as a local
// player, and the leaderboards keep each id's best score on this device.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();
        readonly Dictionary<string, long> best = new Dictionary<string, long>();
        bool authenticated;

        public static void Activate() { Social.Active = Instance; }

        public bool IsAuthenticated() { return authenticated; }

        public ILocalUser localUser { get { return this; } }

        public void Authenticate(Action<bool> callback)
        {
            // Sign-in here succeeds at once with no account, while the real plugin's sign-in can
            // fail.
            authenticated = true;
            Debug.Log("Play Games: signed in as local player");
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (authenticated)
            {
                best[board] = Math.Max(score, best.TryGetValue(board, out var old) ? old : 0);
                Debug.Log("Play Games: score " + score + " reported to " + board);
            }
            callback(authenticated);
        }

        public void ShowLeaderboardUI()
        {
            foreach (var board in best) Debug.Log("Play Games leaderboard " + board.Key + ": best " + board.Value);
        }
    }
}
