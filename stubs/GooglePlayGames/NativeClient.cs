// Stand-in for the Play Games sign-in and leaderboard service on the device: a local player signs
// in, each leaderboard keeps its best score, achievements are printed as they are reported.
using System;
using System.Collections.Generic;
using GooglePlayGames.Android;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.Native
{
	public class NativeClient : IPlayGamesClient
	{
		readonly SortedDictionary<string, long> boards = new SortedDictionary<string, long>();
		bool signedIn;

		public NativeClient(PlayGamesClientConfiguration config, AndroidClient androidClient) { }

		public void Authenticate(Action<bool> callback)
		{
			signedIn = true;
			Console.WriteLine("Play Games: signed in");
			callback(true);
		}

		public void ReportScore(string board, long score, Action<bool> callback)
		{
			if (signedIn && (!boards.TryGetValue(board, out long best) || score > best))
			{
				boards[board] = score;
			}
			callback(signedIn);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (signedIn)
			{
				Console.WriteLine("Play Games: achievement " + achievementID + " " + progress + "%");
			}
			callback(signedIn);
		}

		public void ShowLeaderboardUI()
		{
			Console.WriteLine("Play Games leaderboards:");
			foreach (KeyValuePair<string, long> board in boards)
			{
				Console.WriteLine("  " + board.Key + ": " + board.Value);
			}
		}
	}
}
