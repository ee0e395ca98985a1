/*
 * Drives the Play2 and Play3 rounds, in which each tapped step moves the rows down and the whole
 * song is timed. The tests check the setup texts, note playback, how late or wrong taps end the
 * round with a percentage, the time-based score and diamonds paid at the end, and pausing. Row 5
 * is the tap row, and TapStep taps all of its black tiles.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class Play2Tests
{
	static Play2Script Round => Script<Play2Script>();

	/// <summary>Taps every black tile of the tap row, then waits for the rows to move down.</summary>
	static void TapStep()
	{
		// The 0.067 s wait gives the rows time to move down one step before the next tap.
		Run(InRow(5, "BlackS").Select(i => "Button" + i + "Click").Append("wait 0.067").ToArray());
	}

	[Fact]
	public void SetupShowsTheModesBestOrDashesAndThreeStartingTiles()
	{
		// A best stored only for Play3 leaves Play2 showing dashes, while Play3Cl then shows 250
		// in the easy mode.
		Start("Menu", "HighScorePlay3=250");
		Run("Play2Cl");
		Assert.Equal("Tiles Hard", TextOf("TextMode"));
		Assert.Equal("BEST SCORE: ---", TextOf("EasyGO"));
		Assert.Equal("SAFE AND SOUND", TextOf("TextSong"));
		Assert.Equal("BlackS", Tile(6));
		Assert.Equal(new[] { 0, 1, 1, 1 }, new[] { 1, 5, 9, 13 }.Select(row => InRow(row, "BlackS").Length));
		Run("HomeClick", "Play3Cl");
		Assert.Equal("Tiles Easy", TextOf("TextMode"));
		Assert.Equal("BEST SCORE: 250", TextOf("EasyGO"));
	}

	[Fact]
	public void AFinishedStepPlaysAndMovesTheRowsAndALateOrWrongTapEndsWithTheProgress()
	{
		Start("Menu");
		Run("Play2Cl", "show", "Button6Click");
		Assert.True(Round.BatDau);
		Assert.False(Shown("CanvasGuide"));
		Assert.Equal("BlueS", Tile(6));
		// One frame after the tap, the tile is still blue and Note9 has not played; only after
		// 0.05 s more have the rows moved, bringing the blue tile to tile 2, a new black tile to
		// row 13 and Note9 to the output.
		Run("wait 0.016");
		Assert.Equal("BlueS", Tile(6));
		Assert.DoesNotContain("Note9", Run("show"));
		Run("wait 0.05");
		Assert.Equal("BlueS", Tile(2));
		Assert.Single(InRow(13, "BlackS"));
		Assert.EndsWith(": Note9", Run("show").Trim());
		for (int step = 1; step < 4; step++) { TapStep(); }
		int[] two = InRow(5, "BlackS");
		Assert.Equal(2, two.Length);
		// A second tap 0.25 s late ends the round after three steps, shown as 1% progress, while a
		// wrong first tap shows 0%.
		Run("Button" + two[0] + "Click", "wait 0.15");
		Assert.False(Round.KetThuc);
		Run("wait 0.1");
		Assert.True(Round.KetThuc);
		Assert.Equal("1%", TextOf("ScoreGO"));

		Run("RePlayClick");
		Run("Button" + InRow(5, "WhiteS").First() + "Click");
		Assert.True(Round.KetThuc);
		Assert.Equal("0%", TextOf("ScoreGO"));
	}

	[Fact]
	public void FinishingTheSongStoresALowerTimeAndPaysDiamonds()
	{
		Start("Menu");
		Run("Play3Cl");
		while (!Round.KetThuc) { TapStep(); }
		Assert.All(Enumerable.Range(5, 12), i => Assert.Equal("TranS", Tile(i)));
		int best = Pref("HighScorePlay3");
		// The stored best may be up to 2 below CrScore.
		Assert.InRange(best, Round.CrScore - 2, Round.CrScore);
		// For example, with TongTG 49 and DoDaiBai 245 the score is 49 / 245 × 1000 = 200, divided
		// by 1 + 0.1 = 1.1 gives 181.8, which truncates to 181.
		Assert.Equal((int)(Round.TongTG / Round.DoDaiBai * 1000 / (1 + 0.1f * Round.DoDaiBai / 245)), Round.CrScore);
		Assert.Equal("NEW BEST SCORE", TextOf("EasyGO"));
		Run("wait 0.9");
		// The diamonds paid equal the final score once 0.9 s have passed.
		Assert.Equal(Round.CrScore, Pref("Diamonds"));
		Assert.False(Shown("CanvasGO"));
		Run("wait 0.2");
		Assert.True(Shown("CanvasGO"));

		// A stored best of 1 is lower than any finished time here, so it is kept and shown
		// unchanged.
		PlayerPrefs.SetInt("HighScorePlay3", 1);
		Run("RePlayClick");
		while (!Round.KetThuc) { TapStep(); }
		Assert.Equal(1, Pref("HighScorePlay3"));
		Assert.Equal("BEST SCORE: 1", TextOf("EasyGO"));
	}

	[Fact]
	public void RoundButtonsPauseTheClockResumeLeaveReplayQuitLinkRankAndShare()
	{
		Start("Menu");
		Run("Play2Cl", "Button6Click", "wait 0.1", "key Escape");
		Assert.Equal((true, 0f), (Shown("CanvasQuit"), Time.timeScale));
		float clock = Round.TongTG;
		Run("wait 0.5");
		// While paused the song clock TongTG does not advance.
		Assert.Equal(clock, Round.TongTG);
		Run("key Escape");
		Assert.Equal((false, 1f), (Shown("CanvasQuit"), Time.timeScale));
		Run("key Escape", "ResumeClick");
		Assert.Equal((false, 1f), (Shown("CanvasQuit"), Time.timeScale));
		Assert.Contains("scene Play2", Run("RePlayClick"));
		Assert.Equal(3, Pref("SoLanPlay"));
		AssertLinksBoardsAndShare("YOUR_LEADERBOARD_ID_0", "YOUR_LEADERBOARD_ID_1", "YOUR_LEADERBOARD_ID_2", "YOUR_LEADERBOARD_ID_3");
		Assert.Contains("scene Menu", Run("HomeClick"));
		Run("Play2Cl", "QuitClick");
		Assert.True(Engine.Quit);
	}
}
