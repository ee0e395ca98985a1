/*
 * Exercises the Play0 scene through the static Game helpers: each test starts from the Menu scene
 * with given prefs, restarts into Play0, runs named commands and then checks texts, tile sprites,
 * prefs and the time scale. Round reads the live Play0Script so tests can inspect and set its
 * fields between commands.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class Play0Tests
{
	static Play0Script Round => Script<Play0Script>();

	[Fact]
	public void SetupDrawsTheLanesPicksTheSongAndBlackensFourTiles()
	{
		// BaiChon=5 selects the song and HighScorePlay0=42 seeds the best score that the EasyGO
		// text shows.
		Start("Menu", "BaiChon=5", "HighScorePlay0=42");
		Restart("Play0");
		int[] lanes = Round.RanDArray;
		Assert.Equal(101, lanes.Length);
		// The first four lanes are fixed, so only the rest of the array depends on the random
		// draw.
		Assert.Equal(new[] { 2, 3, 2, 4 }, lanes.Take(4));
		Assert.All(lanes, lane => Assert.InRange(lane, 1, 4));
		// No two neighbouring lanes are equal, checked for each index 1 through 100 against the
		// one before it.
		Assert.All(Enumerable.Range(1, 100), i => Assert.NotEqual(lanes[i - 1], lanes[i]));
		Assert.NotEqual(2, lanes[100]);
		Assert.Equal("Love Story", TextOf("TextSong"));
		// Of tiles 1 to 20, exactly tiles 6, 11, 14 and 20 start black.
		Assert.Equal(new[] { 6, 11, 14, 20 }, Enumerable.Range(1, 20).Where(i => Tile(i) == "BlackS"));
		Assert.Equal("BEST SCORE: 42", TextOf("EasyGO"));
		Assert.Contains("canvases: CanvasPlay CanvasGuide CanvasNen\n", Run("show").Replace("\r", ""));
	}

	[Fact]
	public void EachStepPlaysItsNotesAndTheLastGoesBackToTheFirst()
	{
		Start("Menu", "BaiChon=1");
		Restart("Play0");
		// The first show only advances the output; after the fifth Chuyen0Mau, the next show
		// reports the sounds of that fifth step.
		Run("Chuyen0Mau", "show", "Chuyen0Mau", "Chuyen0Mau", "Chuyen0Mau", "Chuyen0Mau");
		Assert.EndsWith("sounds: Note16 Note33 Note36", Run("show").Trim());
		Assert.Equal(5, Round.BienChay);
		// Setting BienChay to the last step index makes the next Chuyen0Mau wrap back to 0, e.g.
		// DoDaiBai 383 gives 382 and then 0.
		Round.BienChay = Round.DoDaiBai - 1;
		Run("Chuyen0Mau");
		Assert.Equal(0, Round.BienChay);
	}

	[Fact]
	public void RoundButtonsPauseResumeLeaveReplayQuitLinkRankAndShare()
	{
		Start("Menu");
		Restart("Play0");
		// Escape opens CanvasQuit and freezes time; a second Escape closes it and restores a time
		// scale of 1, as ResumeClick does.
		Run("key Escape");
		Assert.Equal((true, 0f), (Shown("CanvasQuit"), Time.timeScale));
		Run("key Escape");
		Assert.Equal((false, 1f), (Shown("CanvasQuit"), Time.timeScale));
		Run("key Escape", "ResumeClick");
		Assert.Equal((false, 1f), (Shown("CanvasQuit"), Time.timeScale));
		Assert.Contains("scene Play0", Run("RePlayClick"));
		// After this sequence of plays the stored play counter reads 3.
		Assert.Equal(3, Pref("SoLanPlay"));
		AssertLinksBoardsAndShare("YOUR_LEADERBOARD_ID_1", "YOUR_LEADERBOARD_ID_2", "YOUR_LEADERBOARD_ID_3", "YOUR_LEADERBOARD_ID_4");
		Assert.Contains("scene Menu", Run("HomeClick"));
		Restart("Play0");
		Run("QuitClick");
		Assert.True(Engine.Quit);
	}

	[Fact]
	public void SongsEightAndNinePlayToo()
	{
		Start("Menu", "BaiChon=8");
		Restart("Play0");
		Assert.Equal(("Style", 383), (TextOf("TextSong"), Round.DoDaiBai));
		PlayerPrefs.SetInt("BaiChon", 9);
		Restart("Play0");
		Assert.Equal(("Blank Space", 488), (TextOf("TextSong"), Round.DoDaiBai));
	}
}
