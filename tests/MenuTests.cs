/*
 * Drives the menu scene the way a user would. Each test starts on a new PlayerPrefs file seeded
 * with the given lines and taps buttons by the names of the script's public methods. It then
 * checks the saved prefs, the states of canvases and images, the shown texts and the printed
 * output. Restart reuses the same file, so it checks what a second launch does with saved
 * progress.
 */
using UnityEngine;
using Xunit;
using static Game;

public class MenuTests
{
	[Fact]
	public void FirstStartSeedsDefaultsAndASecondCountsItAndKeepsProgress()
	{
		Start("Menu");
		Assert.Contains("canvases: CanvasStart", Run("show"));
		Assert.Equal(":0", TextOf("TextDiamonds"));
		// On first launch these keys are seeded, with HighScorePlay2 at 9999. That is why its
		// leaderboard still reads 9999 when no score was saved for it.
		Assert.Equal((1, 0, 1, 9999, 1, 0), (Pref("Buy1"), Pref("Buy2"), Pref("EasyMode"), Pref("HighScorePlay2"), Pref("SoLanPlay"), Pref("DaLogin")));
		PlayerPrefs.SetInt("Diamonds", 2500);
		Restart("Menu");
		Assert.Equal((2, 2500), (Pref("SoLanPlay"), Pref("Diamonds")));
		Assert.Equal(":2500", TextOf("TextDiamonds"));
	}

	[Fact]
	public void SongListHidesTheBuyUiOfBoughtSongsAndStoresTheChoice()
	{
		Start("Menu", "Buy3=1");
		Run("MoreSongClick");
		Assert.True(Shown("CanvasSong"));
		Assert.False(AdmobVNTIS.bannerShown);
		Assert.False(ImageOf("ImageSong3").enabled);
		Assert.False(ImageOf("ButtonBuy3").enabled);
		// Show prints only enabled texts whose text is not empty, so TextSong3 being absent means
		// the bought song's price is hidden.
		Assert.DoesNotContain("TextSong3", Run("show"));
		Assert.True(ImageOf("ImageSong2").enabled);
		Run("Button8CC");
		Assert.Equal(8, Pref("BaiChon"));
		Assert.False(Shown("CanvasSong"));
	}

	[Fact]
	public void BuyingSpendsTheSongsPriceDownToAnExactBalanceThenOffersAnAd()
	{
		Start("Menu", "Diamonds=5000");
		// The player lays out TextSong2 at 2000 and TextSong6 at 3000, so 5000 - 3000 - 2000
		// leaves exactly 0.
		Run("ButtonBuy6CL", "ButtonBuy2CL");
		Assert.Equal((1, 1, 0), (Pref("Buy6"), Pref("Buy2"), Pref("Diamonds")));
		Assert.Equal(":0", TextOf("TextDiamonds"));
		Assert.False(ImageOf("ImageSong2").enabled);
		Assert.Contains("sounds: BuyS BuyS", Run("show"));
		// Song 3 costs 2000 and the balance is 0, so nothing is bought or spent and the ad offer
		// opens instead.
		Run("ButtonBuy3CL");
		Assert.True(Shown("CanvasADS"));
		Assert.Equal((0, 0), (Pref("Buy3"), Pref("Diamonds")));
		Assert.True(ImageOf("ImageSong3").enabled);
	}

	[Fact]
	public void TheAdGrantsDiamondsOnlyWhileSignedIn()
	{
		Start("Menu", "Diamonds=1950");
		// 1950 is short of song 2's 2000, which opens the ad offer. AdsCL before signing in leaves
		// the balance unchanged.
		Run("ButtonBuy2CL", "AdsCL");
		Assert.True(Shown("CanvasADS"));
		Assert.Equal(1950, Pref("Diamonds"));
		// The interstitial counter is static and carries over from earlier tests, so only its
		// change is checked.
		int ads = AdmobVNTIS_Interstitial.shown;
		// Once signed in, the ad shows one interstitial and grants 100 diamonds: 1950 + 100 =
		// 2050.
		Run("PlayGameClick", "AdsCL");
		Assert.Equal(ads + 1, AdmobVNTIS_Interstitial.shown);
		Assert.Equal(2050, Pref("Diamonds"));
		Assert.Equal(":2050", TextOf("TextDiamonds"));
		Assert.False(Shown("CanvasADS"));
		// 2050 is short of song 6's 3000, so the offer opens again and AdsNoCL dismisses it.
		Run("ButtonBuy6CL");
		Run("AdsNoCL");
		Assert.False(Shown("CanvasADS"));
	}

	[Fact]
	public void EachModeLoadsItsSceneWithItsEasyMode()
	{
		Start("Menu");
		Assert.Contains("scene Play1", Run("Play1Cl"));
		Assert.Equal(0, Pref("EasyMode"));
		Assert.Equal("Tiles Hard", TextOf("TextMode"));
		Run("HomeClick");
		Assert.Contains("scene Play2", Run("Play3Cl"));
		Assert.Equal(1, Pref("EasyMode"));
		Assert.Equal("Tiles Easy", TextOf("TextMode"));
	}

	[Fact]
	public void PlayGamesSwitchSignsInAndTheNextStartSignsInOnlyWhenOn()
	{
		Start("Menu");
		Assert.Contains("Play Games: signed in", Run("PlayGameClick"));
		Assert.Equal((1, 1), (Pref("PlayGame"), Pref("DaLogin")));
		Assert.Equal("PlayGameGachS", ImageOf("ButtonPlayGame").sprite.name);
		Run("PlayGameClick");
		Assert.Equal((0, 1), (Pref("PlayGame"), Pref("DaLogin")));
		Assert.Equal("PlayGameS", ImageOf("ButtonPlayGame").sprite.name);
		Restart("Menu");
		Assert.Equal(0, Pref("DaLogin"));
		PlayerPrefs.SetInt("PlayGame", 1);
		Assert.Contains("Play Games: signed in", Restart("Menu"));
		Assert.Equal(1, Pref("DaLogin"));
		Assert.Equal("PlayGameGachS", ImageOf("ButtonPlayGame").sprite.name);
	}

	[Fact]
	public void LeaderboardsSignInThenShowEveryModesBest()
	{
		// HighScorePlay2 is left out, so that board shows the 9999 seeded at first launch. The
		// boards print sorted by name.
		Start("Menu", "HighScorePlay0=120", "HighScorePlay1=340", "HighScorePlay3=250");
		string output = Run("TopClick");
		Assert.Equal((1, 1), (Pref("PlayGame"), Pref("DaLogin")));
		Assert.Contains("LEADERBOARD_ID_PLAY0: 120\n  LEADERBOARD_ID_PLAY1: 340\n  LEADERBOARD_ID_PLAY2: 9999\n  LEADERBOARD_ID_PLAY3: 250", output.Replace("\r", ""));
	}

	[Fact]
	public void BackKeyTogglesTheQuitDialogAndQuitEndsThePlayer()
	{
		Start("Menu");
		Run("key Escape");
		Assert.True(Shown("CanvasQuit"));
		Run("key Escape");
		Assert.False(Shown("CanvasQuit"));
		Run("QuitMeNu");
		Assert.True(Shown("CanvasQuit"));
		Run("ResumeClick");
		Assert.False(Shown("CanvasQuit"));
		Run("QuitCL");
		// QuitCL sets Engine.Quit, which ends the player's command loop.
		Assert.True(Engine.Quit);
	}

	[Fact]
	public void StoreLinksOpen()
	{
		Start("Menu");
		string output = Run("MoreGameClick", "TrollGameClick");
		Assert.Contains("open URL https://play.google.com/store/apps/developer?id=Example+Studio", output);
		Assert.Contains("open URL market://details?id=com.example.pianogame", output);
	}
}
