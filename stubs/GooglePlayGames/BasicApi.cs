// Stand-in for the Google Play Games plugin's client API: the client interface the platform calls,
// its configuration, and the editor's DummyClient, which answers false.
using System;

namespace GooglePlayGames.BasicApi
{
	public interface IPlayGamesClient
	{
		void Authenticate(Action<bool> callback);
		void ReportScore(string board, long score, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowLeaderboardUI();
	}

	public struct PlayGamesClientConfiguration { }

	public class DummyClient : IPlayGamesClient
	{
		public void Authenticate(Action<bool> callback) { callback(false); }
		public void ReportScore(string board, long score, Action<bool> callback) { callback(false); }
		public void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback(false); }
		public void ShowLeaderboardUI() { }
	}
}

// Namespaces the factory names; nothing in them is called.
namespace GooglePlayGames.BasicApi.Multiplayer { }
namespace GooglePlayGames.BasicApi.Quests { }
namespace GooglePlayGames.BasicApi.SavedGame { }
namespace GooglePlayGames.Android
{
	public class AndroidClient { }
}
namespace GooglePlayGames.OurUtils
{
	public static class Logger
	{
		public static void d(string msg) { }
	}
}
