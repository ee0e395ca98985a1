/*
 * Chooses the Play Games client for the current runtime. Inside the Unity editor it logs and
 * returns a DummyClient, and the config is ignored. Everywhere else it logs and builds a
 * NativeClient from the given config and a new AndroidClient.
 */
using System.Diagnostics.CodeAnalysis;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.Quests;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.OurUtils;
using UnityEngine;
using GooglePlayGames.Native;
using Logger = GooglePlayGames.OurUtils.Logger;



namespace GooglePlayGames
{
    /// <summary>
    /// A factory building the appropriate IPlayGamesClient object based on the
    /// runtime context.
    /// </summary>
    internal class PlayGamesClientFactory {
        internal static IPlayGamesClient GetPlatformPlayGamesClient(PlayGamesClientConfiguration config) {
            if (Application.isEditor) {
                Logger.d("Creating IPlayGamesClient in editor, using DummyClient.");
                return new DummyClient();
            } else {
                Logger.d("Creating Android IPlayGamesClient Client");
                return new NativeClient(config, new GooglePlayGames.Android.AndroidClient());
            }
        }
    }
}
