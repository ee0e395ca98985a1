/// <summary>
/// Holds string constants for achievement and leaderboard IDs, so callers use a named field instead
/// of a repeated literal; because they are const, each value is compiled into calling code, so
/// changing one needs those callers rebuilt.
/// </summary>
public static class GPGIds {
	public const string achievement_endless_tiles__600_pts = "ACHIEVEMENT_ENDLESS_TILES_600_PTS_ID";
	/// <summary>
	/// Play-count achievements cover 10, 20, 50, 100, 200, 300 and 500 games but are declared out
	/// of numeric order.
	/// </summary>
	public const string achievement_play_20_games = "ACHIEVEMENT_PLAY_20_GAMES_ID";
	/// <summary>
	/// The four leaderboards are easy and hard variants for the endless and limited tiles modes.
	/// </summary>
	public const string leaderboard_endless_tiles_easy = "LEADERBOARD_ENDLESS_TILES_EASY_ID";
	public const string achievement_limited_tiles__300_pts = "ACHIEVEMENT_LIMITED_TILES_300_PTS_ID";
	public const string achievement_limited_tiles__200_pts = "ACHIEVEMENT_LIMITED_TILES_200_PTS_ID";
	public const string leaderboard_limited_tiles_easy = "LEADERBOARD_LIMITED_TILES_EASY_ID";
	public const string achievement_play_500_games = "ACHIEVEMENT_PLAY_500_GAMES_ID";
	public const string leaderboard_limited_tiles_hard = "LEADERBOARD_LIMITED_TILES_HARD_ID";
	public const string achievement_play_300_games = "ACHIEVEMENT_PLAY_300_GAMES_ID";
	public const string achievement_play_200_games = "ACHIEVEMENT_PLAY_200_GAMES_ID";
	public const string achievement_play_100_games = "ACHIEVEMENT_PLAY_100_GAMES_ID";
	public const string achievement_play_10_games = "ACHIEVEMENT_PLAY_10_GAMES_ID";
	public const string achievement_endless_tiles__300_pts = "ACHIEVEMENT_ENDLESS_TILES_300_PTS_ID";
	public const string leaderboard_endless_tiles_hard = "LEADERBOARD_ENDLESS_TILES_HARD_ID";
	public const string achievement_play_50_games = "ACHIEVEMENT_PLAY_50_GAMES_ID";
}
