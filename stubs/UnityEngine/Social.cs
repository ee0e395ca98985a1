// Stand-in for Unity's Social API: it routes to Social.Active; until a platform is activated,
// every call answers false.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		public static ISocialPlatform Active;

		public static ILocalUser localUser => Active != null ? Active.localUser : new NoUser();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (Active != null) { Active.ReportScore(score, board, callback); }
			else { callback(false); }
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (Active != null) { Active.ReportProgress(achievementID, progress, callback); }
			else { callback(false); }
		}

		public static void ShowLeaderboardUI()
		{
			Active?.ShowLeaderboardUI();
		}

		class NoUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback)
			{
				callback(false);
			}
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	/// <summary>
	/// Only four members here, unlike Unity's ISocialPlatform, which also loads scores,
	/// achievements and users.
	/// </summary>
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowLeaderboardUI();
	}
}
