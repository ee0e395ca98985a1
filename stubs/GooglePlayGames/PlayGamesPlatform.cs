// Stand-in for the Google Play Games plugin's platform: Activate makes it Social's active
// platform, built on the client that PlayGamesClientFactory returns.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		readonly IPlayGamesClient client;

		PlayGamesPlatform(IPlayGamesClient client)
		{
			this.client = client;
		}

		public static void Activate()
		{
			if (!(Social.Active is PlayGamesPlatform))
			{
				// Activate returns nothing here, whereas the plugin's Activate returns the
				// platform instance.
				Social.Active = new PlayGamesPlatform(PlayGamesClientFactory.GetPlatformPlayGamesClient(new PlayGamesClientConfiguration()));
			}
		}

		public ILocalUser localUser => this;

		public void Authenticate(Action<bool> callback)
		{
			client.Authenticate(callback);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			client.ReportScore(board, score, callback);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			client.ReportProgress(achievementID, progress, callback);
		}

		public void ShowLeaderboardUI()
		{
			client.ShowLeaderboardUI();
		}
	}
}
