/*
 * Drives the Play1 round as a player would, by tapping tile buttons and letting frames pass, and
 * checks the tile sprites, score, speed, end state, prefs and canvases. Tiles are numbered 1 to 20
 * in rows of four starting at tiles 1, 5, 9, 13 and 17. TapLowestBlack always picks the black tile
 * with the smallest Y, which keeps the round alive across scrolling and wrapping.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class Play1Tests
{
	static Play1Script Round => Script<Play1Script>();

	/// <summary>Taps the lowest black tile, as a player does; with none, waits a frame.</summary>
	static void TapLowestBlack()
	{
		// FirstOrDefault yields 0 when no tile is black, and since tiles start at 1, a 0 selects
		// the frame wait.
		int black = Enumerable.Range(1, 20).Where(i => Tile(i) == "BlackS").OrderBy(Y).FirstOrDefault();
		Run(black > 0 ? "Button" + black + "Click" : "wait 0.016");
	}

	[Fact]
	public void SetupPicksTheSongModeBestAndStartingTilesAndReportsEachAchievementOnce()
	{
		Start("Menu", "HighScorePlay1=7", "PlayGame=1", "SoLanPlay=15");
		string output = Run("Play1Cl");
		Assert.Equal("SAFE AND SOUND", TextOf("TextSong"));
		Assert.Equal("Tiles Hard", TextOf("TextMode"));
		Assert.Equal("BEST SCORE: 7", TextOf("EasyGO"));
		Assert.Equal("BlackS", Tile(6));
		// The rows starting at tiles 9, 13 and 17 each hold one black tile, while the bottom row
		// starting at tile 1 holds none.
		Assert.Equal(new[] { 1, 1, 1 }, new[] { 9, 13, 17 }.Select(row => InRow(row, "BlackS").Length));
		Assert.Empty(InRow(1, "BlackS"));
		Assert.True(Shown("CanvasGuide"));
		// The first setup with SoLanPlay=15 reports ACHIEVEMENT_ID_1 and stores Un1=1, so after
		// HomeClick a second setup does not report it again.
		Assert.Contains("achievement ACHIEVEMENT_ID_1 100%", output);
		Assert.DoesNotContain("ACHIEVEMENT_ID_2 ", output);
		Assert.Equal((1, 0), (Pref("Un1"), Pref("Un2")));
		Run("HomeClick");
		Assert.DoesNotContain("ACHIEVEMENT_ID_1 ", Run("Play1Cl"));
	}

	[Fact]
	public void TappingBlackTilesScoresAndPlaysTheStepAndAWhiteTileEndsTheRoundBlinking()
	{
		Start("Menu");
		Run("Play1Cl");
		Run("Button6Click");
		Assert.True(Round.BatDau);
		Assert.False(Shown("CanvasGuide"));
		Assert.Equal("BlueS", Tile(6));
		Assert.EndsWith(" Note9", Run("show").Trim());
		// Three more taps and a 0.45 s wait bring the row with two black tiles down to the row
		// starting at tile 1.
		for (int i = 0; i < 3; i++) { TapLowestBlack(); }
		Run("wait 0.45");
		int[] two = InRow(1, "BlackS");
		Assert.Equal(2, two.Length);
		Run("Button" + two[0] + "Click", "Button" + two[1] + "Click");
		Assert.EndsWith(" Note33 Note36", Run("show").Trim());
		Assert.False(Round.KetThuc);
		// Four single taps plus the two taps of the double row give a score of 6.
		Assert.Equal(6, Round.CrScore);
		int white = InRow(1, "WhiteS").First();
		Run("Button" + white + "Click");
		Assert.True(Round.KetThuc);
		Assert.Equal(0, Round.Speed);
		// The tile is sampled twelve times 0.02 s apart, and seeing both RedS and WhiteS shows the
		// tapped white tile blinks.
		string blink = string.Join(" ", Enumerable.Range(0, 12).Select(_ => { Run("wait 0.02"); return Tile(white); }));
		Assert.Contains("RedS", blink);
		Assert.Contains("WhiteS", blink);
	}

	[Fact]
	public void TappingARowAboveABlackTileEndsTheRoundAndThatTileBlinks()
	{
		Start("Menu");
		Run("Play0Cl", "Button6Click");
		// Tapping the row-13 black tile while the row-9 one is still untapped ends the round and
		// makes the lower tile blink, keeping its BlackS sprite.
		int lower = InRow(9, "BlackS").Single();
		Run("Button" + InRow(13, "BlackS").Single() + "Click");
		Assert.True(Round.KetThuc);
		Assert.Equal("Button" + lower, Round.ButtonBiBlink);
		Assert.Equal("BlackS", Round.MauBiBlink.name);
	}

	[Fact]
	public void InHardModeASecondTapLaterThanAFifthOfASecondEndsTheRound()
	{
		Start("Menu");
		Run("Play1Cl", "Button6Click");
		for (int i = 0; i < 3; i++) { TapLowestBlack(); }
		Run("wait 0.45");
		int[] two = InRow(1, "BlackS");
		// At 0.15 s after the first tap of the pair the round is still running, but by 0.25 s it
		// has ended and the untapped second tile blinks.
		Run("Button" + two[0] + "Click", "wait 0.15");
		Assert.False(Round.KetThuc);
		Run("wait 0.1");
		Assert.True(Round.KetThuc);
		Assert.Equal("Button" + two[1], Round.ButtonBiBlink);
	}

	[Fact]
	public void RowsScrollWrapWithNewTilesAndAMissedRowEndsTheRound()
	{
		Start("Menu");
		Run("Play0Cl", "Button6Click");
		float speed = Round.Speed;
		Assert.Equal(1400, speed);
		float y = Y(1);
		Run("wait 0.1");
		// At 1400 units per second, 0.1 s moves tile 1 down by 140, compared to one decimal place.
		Assert.Equal(y - speed * 0.1f, Y(1), 1);
		TapLowestBlack();
		Run("wait 0.25");
		// The bottom row has wrapped above the top row and been refilled with exactly one black
		// tile.
		Assert.True(Y(1) > Y(17));
		Assert.Single(InRow(1, "BlackS"));
		Run("wait 1.5");
		Assert.True(Round.KetThuc);
		Assert.Equal(0, Round.Speed);
		// With no taps for 1.5 s a row is missed, so the round ends, the speed drops to 0 and the
		// four tiles of row NhomBi sit at Y 240.
		Assert.All(Enumerable.Range(Round.NhomBi, 4), i => Assert.Equal(240, Y(i), 1));
	}

	[Fact]
	public void EveryFourthWrapOfButton20RaisesTheSpeed()
	{
		Start("Menu");
		Run("Play0Cl", "Button6Click");
		// The loop taps for up to 480 frames, about eight seconds at 60 per second, and stops as
		// soon as the speed changes.
		for (int frame = 0; frame < 60 * 8 && Round.Speed == 1400; frame++)
		{
			TapLowestBlack();
		}
		Assert.False(Round.KetThuc);
		// The single increase is 110, so the speed is 1510 with at least 18 tiles scored.
		Assert.Equal(1400 + 110, Round.Speed, 1);
		Assert.True(Round.CrScore >= 18);
	}

	[Fact]
	public void RoundEndPaysDiamondsKeepsTheBestAndShowsGameOverLaterOnEveryThirdPlay()
	{
		Start("Menu", "Diamonds=10", "HighScorePlay0=1");
		Run("Play0Cl", "Button6Click");
		// One tap then a white tap scores 1, so diamonds go 10 + 1 = 11, while the stored best of
		// 1 is only matched and the image stays RedS.
		Run("Button" + InRow(9, "WhiteS").First() + "Click");
		Assert.Equal(11, Pref("Diamonds"));
		Assert.Equal("11", TextOf("TextDiamonds"));
		Assert.Equal("BEST SCORE: 1", TextOf("EasyGO"));
		Assert.Equal("RedS", ImageOf("ImageGO").sprite.name);
		// CanvasGO appears between 0.9 s and 1.1 s after the round ends.
		Run("wait 0.9");
		Assert.False(Shown("CanvasGO"));
		Run("wait 0.2");
		Assert.True(Shown("CanvasGO"));
		Assert.False(Shown("CanvasPlay"));

		// On this third play the interstitial counter goes up once between 0.5 s and 1.2 s after
		// the end, and CanvasGO is shown later, by 3.2 s.
		int ads = AdmobVNTIS_Interstitial.shown;
		Run("RePlayClick");
		Assert.Equal(3, Pref("SoLanPlay"));
		Run("Button6Click");
		TapLowestBlack();
		Run("Button" + InRow(13, "WhiteS").First() + "Click");
		// A score of 2 beats the best of 1 and adds 2 diamonds, 11 + 2 = 13, with a GreenS image.
		Assert.Equal((2, 13), (Pref("HighScorePlay0"), Pref("Diamonds")));
		Assert.Equal("NEW BEST SCORE", TextOf("EasyGO"));
		Assert.Equal("GreenS", ImageOf("ImageGO").sprite.name);
		Run("wait 0.5");
		Assert.Equal(ads, AdmobVNTIS_Interstitial.shown);
		Run("wait 0.7");
		Assert.Equal(ads + 1, AdmobVNTIS_Interstitial.shown);
		Assert.False(Shown("CanvasGO"));
		Run("wait 2");
		Assert.True(Shown("CanvasGO"));
	}

	[Fact]
	public void RoundButtonsPauseResumeLeaveReplayQuitLinkRankAndShare()
	{
		Start("Menu");
		Run("Play0Cl", "Button6Click", "key Escape");
		Assert.True(Shown("CanvasQuit"));
		float y = Y(1);
		Run("wait 0.5");
		// While paused, tile 1 keeps its Y for the whole 0.5 s, and after resuming it moves down
		// again.
		Assert.Equal(y, Y(1));
		Run("key Escape", "wait 0.1");
		Assert.False(Shown("CanvasQuit"));
		Assert.True(Y(1) < y);
		Run("key Escape", "ResumeClick");
		Assert.Equal((false, 1f), (Shown("CanvasQuit"), Time.timeScale));
		Assert.Contains("scene Play1", Run("RePlayClick"));
		Assert.Equal(3, Pref("SoLanPlay"));
		AssertLinksBoardsAndShare("LEADERBOARD_ID_1", "LEADERBOARD_ID_2", "LEADERBOARD_ID_3", "LEADERBOARD_ID_4");
		Assert.Contains("scene Menu", Run("HomeClick"));
		Run("Play0Cl", "QuitClick");
		Assert.True(Engine.Quit);
	}
}
