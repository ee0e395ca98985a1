/*
 * Runs one play scene of a piano tile game. At startup it picks a song, paints 20 tile sprites,
 * finds the canvases and score texts, and binds the audio sources. Each call to Chuyen0Mau or
 * ChuyenMau then plays the next step of the chosen song and advances the shared BienChay index.
 * Songs are string arrays in which each element is one step and each character selects one
 * AudioSource through PlayPiano, so the GameObject needs at least 65 AudioSources: 0–60 for notes
 * and 61–64 for click, finish, fail and high-score sounds. Awake runs before Start: it builds a
 * lane sequence, measures tile spacing and bumps a PlayerPrefs play counter, which Start then
 * reads for ad timing and achievements. Update reacts to the public KetThuc, KTBlink and
 * KTChuyenNguoc flags to blink the missed tile, save a best score, show the game-over canvas and
 * toggle the Escape pause, while the click handlers serve sharing, rating, leaderboards, replay,
 * home and quit.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GooglePlayGames;

/// <summary>
/// MonoBehaviour that keeps all state for a single run; every run starts from a fresh scene load,
/// so fields reset through their initializers, Awake and Start rather than through any reset
/// method.
/// </summary>
public class Play0Script : MonoBehaviour {
    /// <summary>
    /// Starts at 9999 so that the first comparison in Awake always takes the first song's length;
    /// Awake then lowers it to the shortest length among Bai1 through Bai7.
    /// </summary>
    int DoDaiMin = 9999;
    public Sprite BlackS;
    public Sprite WhiteS;
    public Sprite TranS;
    public Sprite BlueS;
    public Sprite RedS;
    public Sprite GreenS;
    GameObject bti;
    GameObject btj;
    GameObject ImageGO;
    GameObject TextGO;
    GameObject EasyGO;
    GameObject HardGO;
    GameObject ScoreGO;
    Image img;
    SpriteRenderer imi;
    SpriteRenderer imj;
    GameObject gox;
    GameObject gox1;
    SpriteRenderer imx;
    SpriteRenderer imx1;
    AudioSource ClickS;
    AudioSource FinishS;
    AudioSource FailS;
    AudioSource HSS;
    Text textSong;
    float TGChuyenMau;
    /// <summary>
    /// Lane numbers from 1 to 4 filled in Awake: the first four entries are fixed at 2, 3, 2, 4,
    /// and from index 4 on each entry differs from the one before it.
    /// </summary>
    public int[] RanDArray;
    /// <summary>
    /// Starts at 3, the index of the last fixed entry of RanDArray.
    /// </summary>
    public int PosRD;
    Canvas CanGO;
    Canvas CanPlay;
    Canvas CanNen;
    Canvas CanQuit;
    public Canvas CanGuide;
    AudioSource[] Au;
    bool KTHighScore;
    /// <summary>
    /// Subject line placed in EXTRA_SUBJECT by ShareAndroidText.
    /// </summary>
    string subject = "The Chainsmokers Piano Game";
    /// <summary>
    /// Message text placed in EXTRA_TEXT by ShareAndroidText.
    /// </summary>
    string body = "Get The Chainsmokers Piano Game On GooglePlay: https://play.google.com/store/apps/details?id=YOUR_ANDROID_APP_ID or Apple Store: https://itunes.apple.com/app/idYOUR_IOS_APP_ID";

    /// <summary>
    /// Length of the chosen song, set by Init; BienChay wraps to 0 after index DoDaiBai − 1.
    /// </summary>
    public int DoDaiBai;
    /// <summary>
    /// Index of the next song step to play; with a song of length 4 it runs 0, 1, 2, 3, 0, 1 and so
    /// on.
    /// </summary>
    public int BienChay;
    public int BienChayMau = 3;

    float DemBlink;
    /// <summary>
    /// Time.time when the miss blink began; Update measures 0.6 s from it for the interstitial and
    /// tgblink seconds from it for the game-over canvas.
    /// </summary>
    public float BDDemBlink;
    /// <summary>
    /// Name of the GameObject that BlinkB looks up on every frame while KTBlink is set.
    /// </summary>
    public string ButtonBiBlink;
    /// <summary>
    /// Sprite shown in the off phase of the blink, alternating with RedS.
    /// </summary>
    public Sprite MauBiBlink;
    /// <summary>
    /// Score of this run; Update compares it with HighScorePlay0 once the run ends and writes it
    /// into ScoreGO.
    /// </summary>
    public int CrScore;
    public bool BatDau;
    /// <summary>
    /// Once true, Update runs the end-of-run setup a single time and later swaps to the game-over
    /// canvas.
    /// </summary>
    public bool KetThuc;
    public float TongTG;
    /// <summary>
    /// Kt5 to Kt8 are all cleared by ChuyenMau after each step it plays.
    /// </summary>
    public bool Kt5;
    public bool Kt6;
    public bool Kt7;
    public bool Kt8;
    /// <summary>
    /// Vertical distance from Button100 up to Button20, measured in Awake.
    /// </summary>
    public float kcc;
    Text textnewbest;
    Vector3 Vt3Tam1;
    Vector3 Vt3Tam;
    /// <summary>
    /// Vertical distance from Button1 to Button5, measured in Awake; Update shifts every tile by
    /// this amount.
    /// </summary>
    float kc;
    /// <summary>
    /// Points at one of Bai1 to Bai9, chosen in Start; Chuyen0Mau and ChuyenMau read the step at
    /// BienChay from it.
    /// </summary>
    string[] BaiDuocChon;
    /// <summary>
    /// Button1's position as captured in Awake, before any tile moves; Update puts a reset group
    /// back at its y.
    /// </summary>
    Vector3 Vt3Day1;
    /// <summary>
    /// Count of Buy1 to Buy9 keys equal to 1, recounted on every Start when the song is drawn at
    /// random.
    /// </summary>
    int SoBaiUnlock;

    /// <summary>
    /// Title written to TextSong when Bai1 is chosen; each TenBaiN pairs with BaiN the same way.
    /// </summary>
    string TenBai1 = "SAFE AND SOUND";
    /// <summary>
    /// Each element is one step: PlayPiano plays one AudioSource per character, so a step such as
    /// "0uo" sounds three notes at once and "" is a silent step that still uses up a call. Once the
    /// song is chosen, its element count becomes DoDaiBai.
    /// </summary>
    string[] Bai1 = new string[]{	"6", "", "0", "", "ps", "a", "e", "", "3", "", "7r", "", 
		"0uo", "", "r", "", "1y", "u", "5u", "", "9u", "", "y", "", "5e", "r", "9r", "y", "0", "Q", "y", "o",
		"6", "", "0u", "", "ps", "a", "e", "", "3", "", "7r", "", 
		"0uo", "", "r", "", "1u", "", "5", "", "9o", "", "u", "", "5yo", "", "y", "o",
		"a", "d", "h", "j", "pk", "", "k", "k", "j", "f", "j", "j",
		"uah", "", "h", "", "G", "a", "d", "d", "tof", "", "f", "f",
		"of", "", "td", "", "wya", "", "9", "0", "Q", "e", "y", "oa",
		"pk", "", "k", "", "j", "f", "j", "", "uah", "", "h", "", "G", "a", "d", "f",
		"to", "", "th", "", "o", "", "t", "", "wa", "dh", "r", "",
		"ya", "", "", "pk", "", "k", "", "j", "", "fj", "", "uah", "", "a", "", "k", "",
		"ad", "", "tof", "", "f", "", "o", "d", "t", "", "wya", "", "9", "0", "Q", "e", "y", "oa",
		
		
		"yk", "", "k", "", "yIj", "", "j", "", "roh", "", "h", "", "IpG", "", "", "d", "tof", "", "h", "", "j", "", "k", "f", 
		"", "", "", "", "8", "", "w", "",
		"toh", "", "w", "", "ypj", "", "w", "", "yak", "", "w", "", "5dz", "", "9", "w", "e", "r",
		"w", "", "29pj", "", "ak", "pj", "", "", "oh", "uf",
		"8", "", "w", "", "toh", "", "w", "", "ypj", "", "w", "", "yak", "", "w", "", "5dz", "", "9", "", "r", "",
		"wak", "9", "29pj", "", "ak", "pj", "e", "", "yoh", "uf",
		"8", "", "w", "", "toh", "", "w", "", "ypj", "", "w", "",
		"yak", "", "w", "", "5dz", "", "9", "w", "e", "r", "w",
		"5", "$Qpj", "", "ak", "pj", "9", "oh", "eoh", "",
		"30of", "", "r", "", "u", "", "w", "", "29pG", "", "e", "",
		"y", "", "Q", "", "18uf", "", "oh", "", "pj", "", "ak", "uf",
		"", "", "", ""
	};

    string TenBai2 = "Shake It Off";
    /// <summary>
    /// Same step format as Bai1; used when BaiChon is 2, or when song 2 is drawn among the unlocked
    /// ones.
    /// </summary>
    string[] Bai2 = new string[]{
		"d", "a", "p", "o", "6a", "e", "e", "", "e", "", "", "e", "e", "", "e", "y", "d", "a", "p", "o", "8a", "t", "t", "", "t", "", "", "t", "t", "", "t", "", "d", "a", "p", "o", "5a", "wp", "wo", "", "w", "", "u", "w", "wy", "", "w", "", "d", "a", "p", "o", "5a", "wp", "wo", "", "w", "", "u", "w", "wy", "", "wy", "y",
		"d", "a", "p", "o", "6a", "e", "e", "", "e", "", "", "e", "e", "", "e", "y", "d", "a", "p", "o", "8a", "t", "t", "", "t", "", "", "t", "t", "y", "ty", "", "d", "a", "p", "o", "5a", "wp", "wo", "", "w", "", "u", "w", "wy", "", "w", "", "d", "a", "p", "o", "5a", "wp", "wo", "", "w", "", "u", "w", "wy", "", "wa",
		"", "p", "", "o", "", "60p", "", "", "60o", "60u", "", "", "60", "60", "", "a", "", "p", "", "o", "", "8wp", "", "",
		"8wo", "8wu", "", "", "8wu", "8wp", "", "a", "", "p", "", "o", "", "59p", "", "", "59", "59o", "", "", "59", "59p", "", "a",
		"", "o", "", "u", "o", "59p", "", "p", "a", "p", "o", "", "o", "", "", "", "u", "o", "60p", "0", "60a", "", "60o", "", "60u", "0", "60y", "", "60r",
		"", "60e", "60w", "w", "w", "15p", "15p", "15a", "", "15o", "", "15u", "15", "15y", "", "15r", "", "15e", "15w", "w", "w", 
		"59p", "59p", "59p", "59a", "59o", "", "59u", "59", "59y", "", "59r", "", "59e", "59w", "", "", "59p", "59a", "59o", "", "59", "", "59p", 
		"59a", "59o", "", "59d", "f", "59", "59h", "u", "o", "60p", "60p", "60p", "a", "60o", "", 
		"60u", "60", "60y", "", "60r", "", "60e", "60w", "w", "w", "15p", "15p", "15p",
		"a", "15o", "", "15u", "15", "15y", "", "15r", "", "15e", "15w", "w", "w", "59p",
		"59p", "59p", "a", "59o", "", "59u", "59", "59y", "", "59r", "", "59e", "59w",
		"", "", "59p", "59a", "59o", "", "59", "", "59p", "59a", "59o", "", "59", ""
	};

    string TenBai3 = "Bad Blood";
    /// <summary>
    /// Same step format as Bai1; used for song number 3.
    /// </summary>
    string[] Bai3 = new string[]{
		"h", "h", "h", "8h", "j", "k", "", "wf", "", "", "d", "5a", "", "", "", "9", "h", "h", "h", "9h", "j", "k", "", "ef", "", "", "d", "0a", "", "", "r", "h", "h", "h", "8h", "j", "k", "", "wf", "", "", "d", "5a", "", "", "", "9", "h", "h", "h", "9h", "j", "k",
		"", "ek", "", "", "z", "0k", "", "", "", "rz", "", "", "", "8h", "j", "k", "", "wf", "", "", "d", "5a", "", "", "", "9", "", "h", "h", "h", "9h", "j", "k", "", "ef", "", "", "d", "0a", "", "", "", "r",
		"h", "h", "h", "8h", "j", "k", "", "wf", "", "", "d", "5a", "", "", "", "9", "h", "h", "h", "9h", "j", "k", "", "ek", "", "", "z", "0k", "", "", "", "rz", "", "", "", "8o", "", "", "", "wu", "", "",
		"", "5o", "o", "a", "", "9a", "", "", "", "9I", "", "I", "", "eI", "", "I", "I", "0o", "", "o", "o", "rI", "", "u", "", "8o", "",
		"", "", "wu", "", "", "", "5o", "o", "a", "", "9a", "", "", "", "9I", "", "I", "I", "eI", "", "I", "", "0o", "o", "o", "", "rI", "", "u", "",
		"8o", "", "", "", "wu", "", "", "", "5o", "o", "a", "", "9a", "", "", "", "9I", "", "I", "", "eI", "", "I", "", "0o", "o", "o", "", "rI", "", "u", "",
		"8o", "", "", "", "wu", "", "", "", "5o", "o", "a", "", "9a", "", "", "I", "9I", "I", "I", "I",
		"eI", "", "I", "", "0", "", "o", "", "ru", "", "", "", "8", "", "", "o", "", "w", "", "", "", "5d", "", "", "a", "9", "", "p", "", "9", "", "o", "", "e", "", "", "",
		"0d", "", "a", "a", "r", "p", "p", "", "8", "", "o", "", "w", "", "", "", "5d", "", "", "a", "9", "", "p", "", "9", "", "", "", "e", "", "", "", "0", "", "", "",
	};

    string TenBai4 = "You Belong With Me";
    /// <summary>
    /// Same step format as Bai1; used for song number 4.
    /// </summary>
    string[] Bai4 = new string[]{
		"QGJ", "Q", "QIL", "QJ", "QGL", "Q", "QIJ", "QGk", "r", "rJ", "rak", "rJ", "rk", "rJ", "raH", "rG",
		"QGJ", "Q", "QIL", "QJ", "QGL", "Q", "QIJ", "QGk", "rk", "rJ", "rak", "rJ", "rk", "rJ", "raH", "rG",
		"QL", "Q", "QIJ", "QJ", "QH", "Q", "QIG", "QH", "QL", "Q", "QIJ", "Q", "QH", "QJ", "QI", "QH",
		"*", "*L", "*TL", "*", "*J", "*J", "*TH", "*H", "*L", "*J", "*T", "*H", "*", "*J", "*T", "*H",
		"%", "%", "%Wk", "%", "%J", "%G", "%W", "%", "%H", "%J", "%W", "%J", "%", "%H", "%WG", "%", "7H", "7", "7r", "7", "7J", "7", "7r", "7", "7",
		"7", "T", "7", "Y", "7", "I",
		"",

		"QL", "Q", "QIJ", "QJ", "QH", "Q", "QIG", "QH", "QL", "Q", "QIJ", "Q", "QH", "QJ", "QI", "QH",
		"*", "*H", "*TL", "*L", "*J", "*J", "*TH", "*", "*L", "*L", "*TJ", "*", "*H", "*J", "*T", "*H",
		"%", "%", "%Wk", "%", "%J", "%G", "%W", "%", "%H", "%J", "%W", "%J", "%", "%H", "%WG", "%", "7H", "7", "7r", "7", "7J", "7", "7r", "7", "7",
		"7", "T", "7", "Y", "7", "I",
		"",

		"WZ", "W", "WOC", "W", "WV", "W", "WOC", "W", "rZ", "r", "raC", "r", "rV", "r", "raC", "r",
		"QL", "Q", "QIC", "Q", "QC", "QV", "QIC", "Q", "TV", "T", "TSV", "TB", "TV", "T", "TSC", "T",
		"WZ", "WC", "WOC", "WZ", "WC", "W", "WOZ", "WL", "rZ", "rC", "raZ", "rC", "r", "rC", "raC", "rZ",
		"*WT", "JB", "JB", "HV", "", "GC", "HV", "JB", "*WT", "JB", "JB", "", "HV", "GC", "HV", "GC",
		"QLB", "Q", "QIV", "QB", "Q", "Q", "QVI", "QB", "Q", "QV", "QIB", "QB", "QV", "Q", "QIC", "Q",
		"*LB", "*", "*TV", "*B", "*", "*", "*TV", "*B", "*", "*V", "*B", "*B", "*V", "*", "*TC", "*",
		"%Zn", "%", "%W", "%B", "%", "%", "%WZk", "%", "%kZ", "%", "%WC", "%Z", "%C", "%", "%Wk", "%",
		"7QrZn", "", "", "", "B", "", "", "",
		"Gk", "", "7Qr", "", "k", "k", "k", "", "J", ""
	};

    string TenBai5 = "Love Story";
    /// <summary>
    /// Same step format as Bai1; used for song number 5.
    /// </summary>
    string[] Bai5 = new string[]{
		"yI", "p", "f", "d", "f", "d", "p", "d", "eyI", "p", "f", "d", "f", "yd", "p", "d",
		"60TI", "p", "f", "d", "f", "d", "p", "d", "eI", "p", "f", "d", "f", "ed", "p", "d",
		"7QrI", "p", "f", "d", "f", "d", "p", "d", "ryI", "p", "d", "f", "G", "ir", "G", "7d", "5^9Pdh", "G", "f", "d", "wPG", "f", "d", "s", "wd", "es",
		"EP", "yo", "59Eyo", "I", "u", "y", "2QeT", "6y", "9", "Qy", "", "", "", "y", "eT", "y", "", "9u", "", "y", "6", "y", "5eT", "9y", "w", "ry", "", "", "9", "y", "5eT", "9y", "w", "eu", "r", "y", "Z", "y", "Qr", "$", "7", "*", "9", "*", "9", "Q", "r", "",
		"d", "d", "d", "S", "a", "p", "5p", "9p", "wa", "9", "e", "9",
		"r", "9", "6", "0", "epS", "0", "rad", "0", "TSf", "ed", "2IpS", "6pd", "9d", "0d", "Qpd", "9", "e", "d", "eyS", "d", "", "yIf", "", "d", "9", "dp", "5pS", "9d", "wd", "ed", "road", "e", "y",
		"d", "opS", "yd", "w", "pf", "w", "9pd", "5pS", "9pd", "7yIa", "9", "Q", "r", "Q", "9", "Q", "r", "ydGk",
		"r", "QGz", "9Gz", "rGz", "QL", "9k", "7j", "5pdj", "5j", "9k",
		"w", "r", "w", "ry", "w", "6euoS", "*", "0", "e", "T", "e", "ud", "e", "5oS", "9d", "wod", "9", "eod",
		"9", "r", "9d", "6pS", "0ad", "e", "0Sf", "r", "0d", "Td", "0d", "7Iad", "Qd", "rf", "Q", "Td", "Qd", "yIad", "Qd", "$pSj",
		
		"*h", "e", "QpSG", "I", "TG", "epSG", "QG", "3oaG", "7G", "0G", "wG", "r", "wd", "0", "7oaf", "$", "*", "QIpf", "eIpf", "T", "ed", "Q", "*oah", "5w", "9G", "w", "r", "y", "o", "a", "d", "eup", "",

		"G", "G", "", "d", "6", "", "29Ipd", "6Ipd", "9oh", "Q", "eIG",
		"Q", "eyuf", "9", "2yIpd", "6f", "9uof", "Qyd", "QeIpG", "9yd",
		"eyIpf", "9", "6upd", "*", "0of", "*", "epG", "0", "*of", "6",
		"6opd", "0f", "ef", "0d", "rG", "0d", "Tf", "0", "7Iad", "Q",
		"rf", "yd", "IG", "u", "yf", "r", "7Ipd", "Q", "rIf", "Qpd",
		"7pG", "Q", "6pf", "Q", "5oPd", "9d", "wf", "e", "EPdG", "w",
		"yG", "o", "eupjLC", "x", "LC", "", "6", "C", "", "z", ""
	};

    string TenBai6 = "New Romantics";
    /// <summary>
    /// Same step format as Bai1; used for song number 6.
    /// </summary>
    string[] Bai6 = new string[]{
		"i", "^9wo", "", "p", "o", "^9w", "", "", "i", "^9qo", "i", "o", "p", "^9qo", "i", "i", "", "i", "8qeo", "", "p", "o", "8qe", "", "", "80wo", "i", "o", "p", "80wo", "i", "",
		"i", "^9ws", "", "p", "o", "^9w", "", "", "i", "^9qo", "i", "o", "p", "^9qo", "i", "", "8qeo", "i", "", "80w", "", "", "", "", "i", "^9wo", "",
		"p", "o", "^9w", "", "", "i", "^9qo", "i", "o", "p", "^9qo", "i", "", "i", "8qeo", "", "p", "o", "8qeo", "o", "o", "i", "80wo", "i", "o", "p", "80wo", "i", "o", "p", "80wo", "i", "",
		"i", "^9ws", "", "p", "o", "^9w", "", "", "y", "^9qo", "i", "o", "p", "^9qo", "i", "y", "y", "8qeo", "i", "o", "p", "8qeo", "i", "", "80w", "i", "o", "i", "o", "p",
		"", "s", "^9w", "", "^9w", "", "^9w", "s", "s", "s", "^9qs", "p", "p", "o", "^9qo", "", "p", "", "8qe", "", "", "", "8qe", "", "s", "s", "80ws", "p", "p", "o", "80wo", "i", "i", "u",
		"^9wy", "", "", "", "^9w", "y", "s", "s", "^9qs", "p", "p", "o", "^9qo", "", "p", "", "8qe", "", "", "", "8qe", "y", "s", "s", "80ws", "p", "p", "o", "80wo", "i", "i", "u",
		"^9wy", "", "i", "i", "^9wi", "y", "p", "o", "^9q", "", "i", "i", "^9qi", "y", "o", "", "8qe", "i", "i", "i", "8qei", "y", "p", "o", "80w", "o", "o", "o",
		"80wo", "", "o", "", "^9w", "i", "i", "i", "^9wi", "y", "p", "o", "^9q", "i", "i", "i", "^9qi", "y", "o", "", "8qe", "", "i", "i", "8qei", "y", "p", "o", "80w", "i", "o", "",
		"80wo", "o", "i", "p", "^9w", "y", "i", "", "y", "", "", "^9q", "", "", "", ""
	};

    string TenBai7 = "Wildest Dreams";
    /// <summary>
    /// Same step format as Bai1; used for song number 7.
    /// </summary>
    string[] Bai7 = new string[]{
		"O", "O", "", "*O", "", "", "O", "P", "O", "P", "", "qP", "s", "", "", "P", "s", "s", "i", "(i", "Y", "", "O", "P", "s", "s", "O", "(i", "Y", "", "",
		"O", "O", "", "*O", "O", "O", "", "P", "", "O", "P", "qs", "", "", "P", "s", "s", "i", "(", "i", "Y", "", "", "Y", "O(", "P", "P", "O", "s", "", "O", "O", "*i", "i", "i", "", "s", "",
		"", "i", "qi", "i", "i", "", "s", "", "(", "i", "i", "", "s", "", "O", "O", "(P", "P", "P", "s", "P", "O", "i", "", "*i", "i", "i", "i",
		"s", "", "", "qi", "i", "i", "", "s", "", "", "O", "(P", "", "", "s", "P", "O", "", "", "(i", "Y", "", "", "", "", 
		"%O", "P", "", "O", "(P", "", "O", "P", "@", "", "", "^P", "s", "P", "O", "^P", "", "i", "", "qP", "s", "P", "O", "!P", "", "i", "",
		"%O", "", "", "%O", "P", "", "O", "(P", "", "O", "P", "@", "", "", "^P", "s", "P", "O", "^P", "", "i", "", "qP", "s", "P", "O", "!P", "", "i", "",
		"%O", "", "", "%O", "", "", "(", "", "Y", "s", "@", "", "P", "", "^P", "", "D", "", "^", "", "O", "", "qi", "", "", "!O", "O", "O", "O",
		"%P", "", "P", "", "%O", "", "", "(", "", "Y", "s", "@", "", "P", "", "^P", "", "D", "", "^", "", "O", "", "qi",
		"", "", "!", "", "", "%", "", "", "!i", "", "", "", "",
	};

    string TenBai8 = "Style";
    /// <summary>
    /// Same step format as Bai1; used for song number 8.
    /// </summary>
    string[] Bai8 = new string[]{
		"7af", "", "yG", "aG", "Qy", "", "yG", "", "QyC", "", "yG", "y", "7C", "r", "rG", "r", "7C", "", "yG", "a", "Qyf", "aG", "r", "raG", "7", "raf", "", "raf", "Qr", "rad", "r", "r", "5af",
		"", "yG", "aG", "wy", "", "yG", "", "wyC", "", "yG", "y", "5C", "r", "rG", "r", "5C", "", "yG", "", "wy", "", "rG", "r", "5C", "r", "G", "r", "9wC", "r", "rG", "r",
		"7af", "", "yG", "aG", "Qy", "", "yG", "", "QyC", "", "yG", "y", "7C", "r", "rG", "r", "7C", "", "yG", "a", "Qyf", "aG", "r", "raG", "7", "raf", "", "raf", "Qr", "rad", "r", "r", "5af",
		"", "yG", "aG", "wy", "", "yG", "", "wyC", "", "yG", "y", "5C", "r", "rG", "r", "5C", "", "yG", "", "wyC", "", "rG", "r", "5C", "r", "G", "r", "9wC", "r", "rd", "r",
		"7dj", "", "yj", "dG", "Qy", "", "yaf", "", "Qy", "", "yaj", "y", "7", "r", "r", "rG", "7aj", "ah", "y", "ah", "Qy", "aG", "r", "raG", "7", "raf", "", "raf", "Qr", "rad", "r", "r", "5af",
		"", "yG", "aG", "wy", "", "yG", "", "wyC", "", "yG", "y", "5C", "r", "rG", "r", "5af", "", "yG", "aG", "yw", "", "rG", "r", "5C", "r", "G", "r", "9wC", "r", "rG", "r",
		"30wry", "", "y", "", "y", "a", "yd", "d", "yd", "d", "yd", "ya", "f", "r", "ra", "ra", "$QeTu", "", "y", "", "y", "a", "rd", "rd", "d", "rd", "d", "ra", "f", "r", "ra", "ra",
		"5wryI", "", "y", "", "yd", "d", "yd", "a", "yd", "", "ya", "yd", "", "ra", "r", "rd", "", "a", "u", "I", "p", "", "p", "I", "p", "a", "G", "", "f", "", "d", "", 
		"2Tpf", "9", "9", "9", "QeIpf", "9", "9", "9", "2Ipf", "9", "9", "9", "QeIpf", "9", "9", "92Ipf", "9", "9pG", "9",
		"Qepf", "9", "9odGj", "9", "2", "9", "9pG", "9", "pf", "6d", "6a", "e", "5oaf", "w", "w", "w", "ryoaf", "w", "w", "w",
		"5oaf", "w", "w", "w", "ryoaf", "w", "w", "w", "5oaf", "w", "woaG", "wof", "ry", "w", "wadj", "w", "5", "w", "wadG", "w",
		"paf", "6d", "6a", "e", "Iaf", "7", "7", "7", "9QIaf", "7", "7", "7", "Iaf", "7", "7", "7", "9QIaf", "7", "7Iad", "7", "Iaf", "7", "7af", "7", "9Qaf", "7", "7afj", "7", "", "7", "7aG", "7",
		"af", "6d", "6a", "e", "5oaf", "w", "w", "woaf", "ry", "w", "woaf", "w", "5", "w", "woaG", "w", "roayf", "wd", "wa", "w", "5oaf", "w", "w", "woaf", "ry", "w", "woaf", "w", 
		"5", "w", "w", "w", "", "6", "6", "e"
	};

    string TenBai9 = "Blank Space";
    /// <summary>
    /// Same step format as Bai1; used for song number 9.
    /// </summary>
    string[] Bai9 = new string[]{
		"l", "", "", "q", "", "g", "", "", "q", "", "", 
		"j", "", "", "q", "", "g", "", "", "q", "", "48q", "", "4", "qi", "i", "4", "", "i", "i", "", "qi", "i", "", "4i", "", "4", "qo", "p", "e", "p", "", "o", "", "i",
		"wo", "i", "o", "", "269i", "y", "", "2", "9i", "i", "2", "", "i", "i", "", "9i", "i", "", "2i", "", "2", "9o", "p", "2", "p", "", "2o", "o", "9", "i",
		"", "", "^qE", "", "i", "^", "Ei", "", "^", "", "t", "t", "^p", "", "Ep", "", "", "^E", "", "i", "^", "Ei", "", "^", "", "t", "t", "^p", "", "Ep", "", "", "8wE",
		"", "i", "8", "ti", "", "8", "", "t", "", "8p", "", "tp", "", "", "8wo", "", "", "8", "t", "", "8o", "", "", "8", "", "t", "",
		"", "4", "qo", "p", "e", "p", "", "o", "o", "i", "wo", "", "o", "", "269y", "", "", "2", "9i", "i", "2", "", "i", "i", "", "9i", "i", "", "2i", "", "", "2", "9o", "p", "2", "p", "", "o", "2",
		"o", "9", "i", "o", "", "^qE", "", "i", "^", "Ei", "", "^", "", "t", "", "^p", "", "Ep", "", "E", "^E", "i", "i", "^", "Ei", "", "^", "t", "t", "", "^p", "", "Ep", "",
		"", "8wE", "", "i", "8i", "t", "", "8i", "", "t", "", "8p", "", "tp", "", "", "8wt", "t", "t", "t", "t", "", "t", "", "t", "", "t", "t", "i", "", "t", "",
		
		"48q", "", "i", "4i", "qi", "i", "4i", "i", "o", "", "p", "", "q", "", "", "48q", "", "i", "4i", "qi", "i", "ei", "", "p", "", "u", "", "wu", "", "y", "",
		"269", "", "i", "2i", "9i", "i", "2i", "i", "o", "", "p", "", "9", "", "", "269", "", "i", "2i", "9i", "", "2i", "", "p", "", "2u", "", "9u", "", "y", "",
		"^qE", "", "s", "^s", "Es", "", "^P", "", "p", "", "^P", "", "Ep", "", "o", "", "^qE", "", "o", "^o", "Eo", "", "^o", "", "P", "", "^p", "", "Ep", "", "o", "",
		"8wt", "", "s", "8s", "ts", "", "8P", "", "p", "", "8P", "", "tp", "", "o", "", "8wt", "", "P", "8", "tP", "", "8", "", "iP", "", "8", "",
		"tiP", "", "is", "",


		"48q", "", "i", "4i", "qi", "i", "4i", "i", "o", "", "p", "", "q", "", "", "48q", "", "i", "4i", "qi", "i", "ei", "", "p", "", "u", "", "wu", "", "y", "",
		"269", "", "i", "2i", "9i", "i", "2i", "i", "o", "", "p", "", "9", "", "", "269", "", "i", "2i", "9i", "", "2i", "", "p", "", "2u", "", "9u", "", "y",
		"^qE", "", "s", "^s", "Es", "", "^P", "", "p", "", "^P", "", "Ep", "", "o", "", "^qE", "", "o", "^o", "Eo", "", "^o", "", "P", "", "^p", "", "Ep", "", "o", "",
		"8wt", "", "", "8i", "to", "", "8o", "i", "o", "", "8", "", "to", "", "", "8wt", "i", "", "y", "", "", "", "i", "p", "", "i", "", "i", ""
	};


    /// <summary>
    /// First of four consecutive ButtonN numbers that Update puts back on the first row; at 1 this
    /// is Button1 to Button4.
    /// </summary>
    public int NhomBi = 1;
    public int ktint;
    /// <summary>
    /// While true, Update calls BlinkB on every frame.
    /// </summary>
    public bool KTBlink;
    public bool KTDiChuyen;

    /// <summary>
    /// Seconds after BDDemBlink before the game-over canvas appears; Start sets it to 3 on every
    /// third play, when the interstitial is due, and to 1 otherwise.
    /// </summary>
    int tgblink = 1;

    /// <summary>
    /// Set to 6 by Start.
    /// </summary>
    public float Speed;

    void Start () {
        // The banner is requested on every scene load, and the interstitial flag is cleared so
        // that the interstitial can show once per run.
        AdmobVNTIS._showBanner ();
        kthienqc = false;
        // Awake has already incremented SoLanPlay, so the count read here includes this play; a
        // count of 6 gives tgblink 3 and a count of 7 gives 1.
        if (PlayerPrefs.GetInt("SoLanPlay") % 3 == 0) {
            tgblink = 3;
        } else {
            tgblink = 1;
        }
        Speed = 6;
        BienChay = 0;
        BienChayMau = 3;
        // Button1 to Button20 are looked up by name, so each must exist and carry a
        // SpriteRenderer, or the lookup fails with an exception.
        for (int a = 1; a < 21; a++) {
            gox = GameObject.Find ("Button"+a.ToString());
            imx = gox.GetComponent<SpriteRenderer>();
            imx.sprite = WhiteS;
        }
        // Achievements are checked only after a successful sign-in has stored DaLogin. Each Un
        // flag makes its report happen once per device. The flag is stored once the report
        // succeeds, so a failed report is sent again at the next start.
        if (PlayerPrefs.GetInt ("DaLogin") == 1) {
            if (PlayerPrefs.GetInt ("Un1") == 0 && PlayerPrefs.GetInt ("SoLanPlay") > 10) {
                Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_1", 100.0, (bool success) => {
                    if (success) { PlayerPrefs.SetInt ("Un1", 1); }
                });
            }
            if (PlayerPrefs.GetInt ("Un2") == 0 && PlayerPrefs.GetInt ("SoLanPlay") > 100) {
                Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_2", 100.0, (bool success) => {
                    if (success) { PlayerPrefs.SetInt ("Un2", 1); }
                });
            }
            if (PlayerPrefs.GetInt ("Un3") == 0 && PlayerPrefs.GetInt ("SoLanPlay") > 200) {
                Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_3", 100.0, (bool success) => {
                    if (success) { PlayerPrefs.SetInt ("Un3", 1); }
                });
            }
            if (PlayerPrefs.GetInt ("Un4") == 0 && PlayerPrefs.GetInt ("SoLanPlay") > 300) {
                Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_4", 100.0, (bool success) => {
                    if (success) { PlayerPrefs.SetInt ("Un4", 1); }
                });
            }
            if (PlayerPrefs.GetInt ("Un5") == 0 && PlayerPrefs.GetInt ("SoLanPlay") > 500) {
                Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_5", 100.0, (bool success) => {
                    if (success) { PlayerPrefs.SetInt ("Un5", 1); }
                });
            }
        }
        // Play, guide and background canvases start visible; game-over and quit canvases start
        // hidden until Update or Escape enables them.
        CanGO = GameObject.Find ("CanvasGO").GetComponent<Canvas> ();
        CanGO.enabled = false;
        CanPlay = GameObject.Find ("CanvasPlay").GetComponent<Canvas> ();
        CanPlay.enabled = true;
        CanGuide = GameObject.Find ("CanvasGuide").GetComponent<Canvas> ();
        CanGuide.enabled = true;
        CanNen = GameObject.Find ("CanvasNen").GetComponent<Canvas> ();
        CanNen.enabled = true;
        CanQuit = GameObject.Find ("CanvasQuit").GetComponent<Canvas> ();
        CanQuit.enabled = false;
        textSong = GameObject.Find("TextSong").GetComponent<Text>();

        ImageGO = GameObject.Find("ImageGO");
        TextGO = GameObject.Find("TextGO");
        EasyGO = GameObject.Find("EasyGO");
        HardGO = GameObject.Find("HardGO");
        ScoreGO = GameObject.Find("ScoreGO");

        // The game-over panel is prepared in advance with the red sprite and the stored best, and
        // ScoreGO stays blank until the run ends.
        Image im = ImageGO.GetComponent<Image>();
        im.sprite = RedS;
        Text te = EasyGO.GetComponent<Text> ();
        te.text = "BEST SCORE: " + PlayerPrefs.GetInt ("HighScorePlay0").ToString ();
        te = ScoreGO.GetComponent<Text> ();
        te.text = "";

        // GetComponents returns the sources in their component order on the GameObject, and every
        // Au index below relies on that order.
        Au = GetComponents<AudioSource> ();
        // Buttons 6, 11, 14 and 20 are positions 2, 3, 2 and 4 within the groups 5–8, 9–12, 13–16
        // and 17–20. These match the first four fixed entries of RanDArray, and the group 1–4
        // stays all white.
        GameObject Ct6 = GameObject.Find("Button6");
        SpriteRenderer ImgButton6 = Ct6.GetComponent<SpriteRenderer>();
        ImgButton6.sprite = BlackS;
        GameObject Ct11 = GameObject.Find("Button11");
        SpriteRenderer ImgButton11 = Ct11.GetComponent<SpriteRenderer>();
        ImgButton11.sprite = BlackS;
        GameObject Ct14 = GameObject.Find("Button14");
        SpriteRenderer ImgButton14 = Ct14.GetComponent<SpriteRenderer>();
        ImgButton14.sprite = BlackS;
        GameObject Ct20 = GameObject.Find("Button20");
        SpriteRenderer ImgButton20 = Ct20.GetComponent<SpriteRenderer>();
        ImgButton20.sprite = BlackS;
        // BaiChon 0 means a random pick among unlocked songs, and 1 to 9 means that song directly.
        if (PlayerPrefs.GetInt ("BaiChon") == 0) {            
            SoBaiUnlock = 0;
            for (int a = 1; a < 10; a++) {                
                if (PlayerPrefs.GetInt ("Buy" + a.ToString ()) == 1) {
                    SoBaiUnlock++;
                }
            }
            // Unity's integer Random.Range excludes the max, so baihat falls in 1..SoBaiUnlock.
            // The second loop walks the same Buy keys and takes the baihat-th unlocked song.
            // Example: if Buy2, Buy5 and Buy7 are set, SoBaiUnlock is 3, and baihat 2 selects song 5.
            int baihat = Random.Range (1, SoBaiUnlock + 1);
            // Counts unlocked songs in the order of a, so the first match with baihat picks the
            // song number to load.
            int demdem = 0;
            for (int a = 1; a < 10; a++) {
                if (PlayerPrefs.GetInt ("Buy" + a.ToString ()) == 1) {
                    demdem++;
                    if (demdem == baihat) {
                        switch (a) {
                        case 1:
                            BaiDuocChon = Bai1;
                            textSong.text = TenBai1;
                            break;
                        case 2:
                            BaiDuocChon = Bai2;
                            textSong.text = TenBai2;
                            break;
                        case 3:
                            BaiDuocChon = Bai3;
                            textSong.text = TenBai3;
                            break;
                        case 4:
                            BaiDuocChon = Bai4;
                            textSong.text = TenBai4;
                            break;
                        case 5:
                            BaiDuocChon = Bai5;
                            textSong.text = TenBai5;
                            break;
                        case 6:
                            BaiDuocChon = Bai6;
                            textSong.text = TenBai6;
                            break;
                        case 7:
                            BaiDuocChon = Bai7;
                            textSong.text = TenBai7;
                            break;
                        case 8:
                            BaiDuocChon = Bai8;
                            textSong.text = TenBai8;
                            break;
                        case 9:
                            BaiDuocChon = Bai9;
                            textSong.text = TenBai9;
                            break;
                        }
                    }
                }
            }
        } else {
            // Fixed choice: each BaiChon value from 1 to 9 loads the song and title with the same
            // number.
            if (PlayerPrefs.GetInt ("BaiChon") == 1) {
                BaiDuocChon = Bai1;
                textSong.text = TenBai1;
            } else {
                if (PlayerPrefs.GetInt ("BaiChon") == 2) {
                    BaiDuocChon = Bai2;
                    textSong.text = TenBai2;
                } else {
                    if (PlayerPrefs.GetInt ("BaiChon") == 3) {
                        BaiDuocChon = Bai3;
                        textSong.text = TenBai3;
                    } else {
                        if (PlayerPrefs.GetInt ("BaiChon") == 4) {
                            BaiDuocChon = Bai4;
                            textSong.text = TenBai4;
                        } else {
                            if (PlayerPrefs.GetInt ("BaiChon") == 5) {
                                BaiDuocChon = Bai5;
                                textSong.text = TenBai5;
                            } else {
                                if (PlayerPrefs.GetInt ("BaiChon") == 6) {
                                    BaiDuocChon = Bai6;
                                    textSong.text = TenBai6;
                                } else {
                                    if (PlayerPrefs.GetInt ("BaiChon") == 7) {
                                        BaiDuocChon = Bai7;
                                        textSong.text = TenBai7;
                                    } else if (PlayerPrefs.GetInt ("BaiChon") == 8) {
                                        BaiDuocChon = Bai8;
                                        textSong.text = TenBai8;
                                    } else if (PlayerPrefs.GetInt ("BaiChon") == 9) {
                                        BaiDuocChon = Bai9;
                                        textSong.text = TenBai9;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Init has to come after the song is chosen, because it reads the length of BaiDuocChon.
        Init(BaiDuocChon);
        // The four interface sounds sit right after the 61 note sources (0–60) that PlayPiano
        // uses.
        ClickS = Au[61];
        FinishS = Au[62];
        FailS = Au[63];
        HSS = Au[64];
    }
    /// <summary>
    /// Plays the click and then starts the share coroutine, which waits for the end of the frame
    /// before building the intent.
    /// </summary>
    public void ShareClick() {
        ClickS.Play ();
        StartCoroutine (ShareAndroidText ());
    }
    /// <summary>
    /// Opens the store listing through the market: scheme.
    /// </summary>
    public void RateClick() {
        ClickS.Play();
        Application.OpenURL("market://details?id=YOUR_ANDROID_APP_ID");
    }
    /// <summary>
    /// Sets PlayGame so that every later Awake tries the sign-in on its own.
    /// </summary>
    public void TopClick() {
        ClickS.Play ();
        if (PlayerPrefs.GetInt ("PlayGame") == 0) {
            PlayerPrefs.SetInt ("PlayGame", 1);
        }
        // The callback stores DaLogin only when sign-in succeeds; a failure leaves it at 0, so the
        // next press tries again.
        if (PlayerPrefs.GetInt ("DaLogin") == 0) {
            // Activate the Play Games platform. This will make it the default
            // implementation of Social.Active
            PlayGamesPlatform.Activate ();

            // Authenticate
            Social.localUser.Authenticate ((bool success) => {
                if (success) {
                    PlayerPrefs.SetInt ("DaLogin", 1);
                }
            });
        }
        // This check runs right after Authenticate is called, so if the callback has not yet
        // stored DaLogin, nothing is reported or shown on this press. The four best scores,
        // HighScorePlay0 to HighScorePlay3, go to four leaderboards, and their results are
        // ignored.
        if (PlayerPrefs.GetInt ("DaLogin") == 1) {
            Social.ReportScore(PlayerPrefs.GetInt ("HighScorePlay0"), "YOUR_LEADERBOARD_ID_1", success => {
            });
            Social.ReportScore(PlayerPrefs.GetInt ("HighScorePlay1"), "YOUR_LEADERBOARD_ID_2", success => {
            });
            Social.ReportScore(PlayerPrefs.GetInt ("HighScorePlay2"), "YOUR_LEADERBOARD_ID_3", success => {
            });
            Social.ReportScore(PlayerPrefs.GetInt ("HighScorePlay3"), "YOUR_LEADERBOARD_ID_4", success => {
            });
            Social.ShowLeaderboardUI ();
        }
    }

    /// <summary>
    /// Becomes true once the interstitial is shown for this run; Start clears it.
    /// </summary>
    bool kthienqc;

    void Update()
    {
        // KTSetKetThuc makes this block run on one frame per run. Because the comparison is a
        // strict greater-than, a tie keeps the old best: with a best of 40, a score of 41 takes
        // the green branch and saves 41, while a score of 40 takes the red one.
        if (KetThuc && KTSetKetThuc == false) {
            KTSetKetThuc = true;
            CanGuide.enabled = false;
            if (CrScore > PlayerPrefs.GetInt ("HighScorePlay0")) {
                img = ImageGO.GetComponent<Image> ();
                img.sprite = GreenS;
                PlayerPrefs.SetInt ("HighScorePlay0", CrScore);
                textnewbest = EasyGO.GetComponent<Text> ();
                textnewbest.text = "NEW BEST SCORE";
                KTHighScore = true;
                Text te = ScoreGO.GetComponent<Text> ();
                te.text = CrScore.ToString ();
                HSS.Play ();
            } else {
                img = ImageGO.GetComponent<Image> ();
                img.sprite = RedS;
                Text te = EasyGO.GetComponent<Text> ();
                te.text = "BEST SCORE: " + PlayerPrefs.GetInt ("HighScorePlay0").ToString ();
                te = ScoreGO.GetComponent<Text> ();
                te.text = CrScore.ToString ();
                FailS.Play ();
            }
        }
        // Escape toggles the quit canvas and sets timeScale to 0 or 1. Time.time does not advance
        // while timeScale is 0, so the blink and canvas timers pause along with the game.
        if (Input.GetKeyDown (KeyCode.Escape)) {
            ClickS.Play ();
            if (CanQuit.enabled == false) {
                CanQuit.enabled = true;
                Time.timeScale = 0;
            } else {
                CanQuit.enabled = false;
                Time.timeScale = 1;
            }
        }
        // On plays whose count is a multiple of 3, the interstitial is shown once, 0.6 s after the
        // end of the run; tgblink is 3 on those plays, so it appears before the game-over canvas.
        if (PlayerPrefs.GetInt("SoLanPlay") % 3 == 0 && KetThuc == true && Time.time - BDDemBlink > 0.6f && kthienqc == false) {
            AdmobVNTIS_Interstitial._showInterstitial ();
            kthienqc = true;
        }
        // BlinkB keeps running on every frame even after the canvases have swapped, since KTBlink
        // is never cleared here.
        if (KTBlink == true) {
            BlinkB(ButtonBiBlink,MauBiBlink);
            if (Time.time - BDDemBlink > tgblink) {                                
                CanGO.enabled = true;
                CanPlay.enabled = false;
                CanNen.enabled = false;
            }
        }
        // Covers a run that ends without a blink and swaps the canvases after the same tgblink
        // delay.
        if (KetThuc == true && KTBlink == false && Time.time - BDDemBlink > tgblink) {            
            CanGO.enabled = true;
            CanPlay.enabled = false;
            CanNen.enabled = false;
        }
        // Moves all 20 tiles up by kc, then places the group NhomBi to NhomBi+3 on the y of
        // Vt3Day1 and turns it white; with NhomBi 5, Button5 to Button8 move there. The flag is
        // then consumed, and the run ends with a blink starting now.
        if (KTChuyenNguoc == true) {
            for (int a = 1; a < 21; a++) {
                gox = GameObject.Find ("Button" + a.ToString ());
                Vector3 Vtx = gox.transform.position;
                Vtx.y = Vtx.y + kc;
                gox.transform.position = Vtx;
            }             

            for (int a = NhomBi; a < NhomBi + 4; a++) {                                             
                gox = GameObject.Find ("Button" + a.ToString ());
                Vt3Tam = gox.transform.position;
                Vt3Tam.y = Vt3Day1.y;
                gox.transform.position = Vt3Tam;
                imx = gox.GetComponent<SpriteRenderer> ();
                imx.sprite = WhiteS;
            }
            KTChuyenNguoc = false;
            KetThuc = true;
            BDDemBlink = Time.time;
            KTBlink = true;
        }            
        // Alpha follows a sine with a period of about 2π/40 ≈ 0.157 s, so the NEW BEST SCORE text
        // flickers quickly and keeps doing so until the scene changes.
        if (KTHighScore == true) {
            textnewbest.color = new Color (
                textnewbest.color.r, textnewbest.color.g, textnewbest.color.b, Mathf.Sin (Time.time * 40)
            );
        }
    }

    /// <summary>
    /// Runs before Start, so the tile measurements and the incremented play count are ready when
    /// Start reads them.
    /// </summary>
    void Awake()
    {
        // The first four lanes are fixed to match the black tiles set in Start.
        RanDArray = new int[101];
        RanDArray[0] = 2;
        RanDArray[1] = 3;
        RanDArray[2] = 2;
        RanDArray[3] = 4;
        PosRD = 3;
        // Random.Range with int arguments excludes the max, so each draw is 1 to 4. The loop
        // redraws until the value differs from its left neighbour, so no lane repeats twice in a
        // row.
        for (int a = 4; a < 101; a++) {
            do {
                RanDArray[a] = Random.Range (1, 5);
            } while (RanDArray[a] == RanDArray[a - 1]);
        }
        // Final adjustment: a last entry of 2 becomes 1, and if entry 99 is 1 the last entry
        // becomes 3. Either way it still differs from entry 99.
        if (RanDArray [100] == 2) {
            RanDArray [100] = 1;
        }
        if (RanDArray [99] == 1) {
            RanDArray [100] = 3;
        }

        // Button100, Button20, Button1 and Button5 must exist, since their positions set kcc,
        // Vt3Day1 and kc.
        gox1 = GameObject.Find ("Button100");
        gox = GameObject.Find ("Button20");
        kcc = gox.transform.position.y - gox1.transform.position.y;
        gox1 = GameObject.Find ("Button1");
        Vt3Day1 = gox1.transform.position;
        gox = GameObject.Find ("Button5");
        // Measured while the tiles are still in place; Update later moves every tile by this exact
        // step.
        kc = gox.transform.position.y - gox1.transform.position.y;
        // Keeps the smaller length after each comparison; for example, lengths 300, 200 and 250
        // leave 200.
        if (DoDaiMin > Bai1.Length) {
            DoDaiMin = Bai1.Length;
        }
        if (DoDaiMin > Bai2.Length) {
            DoDaiMin = Bai2.Length;
        }
        if (DoDaiMin > Bai3.Length) {
            DoDaiMin = Bai3.Length;
        }
        if (DoDaiMin > Bai4.Length) {
            DoDaiMin = Bai4.Length;
        }
        if (DoDaiMin > Bai5.Length) {
            DoDaiMin = Bai5.Length;
        }
        if (DoDaiMin > Bai6.Length) {
            DoDaiMin = Bai6.Length;
        }
        if (DoDaiMin > Bai7.Length) {
            DoDaiMin = Bai7.Length;
        }
        // Keeps the screen awake during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Signs in on its own only after the player has once used TopClick and no sign-in has
        // succeeded yet.
        if (PlayerPrefs.GetInt ("PlayGame") == 1 && PlayerPrefs.GetInt ("DaLogin") == 0) {
            // Activate the Play Games platform. This will make it the default
            // implementation of Social.Active
            PlayGamesPlatform.Activate ();

            // Authenticate
            Social.localUser.Authenticate ((bool success) => {
                if (success) {
                    PlayerPrefs.SetInt ("DaLogin", 1);
                }
            });
        }
        // Counts every load of this scene, including replays through RePlayClick, because those
        // reload Play0 and run Awake again.
        PlayerPrefs.SetInt ("SoLanPlay", PlayerPrefs.GetInt ("SoLanPlay") + 1);
    }


    /// <summary>
    /// Stores only the length; BaiDuocChon itself is set by Start.
    /// </summary>
    void Init(string[] bdc){
        DoDaiBai = bdc.Length;
    }

    /// <summary>
    /// Plays every character of the current step, then advances BienChay and wraps at the end. With
    /// a 3-step song and BienChay at 2, it plays step 2 and resets to 0, so the song loops for as
    /// long as calls keep coming.
    /// </summary>
    public void Chuyen0Mau() {
        for (int a = 0; a < BaiDuocChon[BienChay].Length; a++) {
            char Ca = BaiDuocChon [BienChay] [a];
            PlayPiano (Ca);
        }
        if (BienChay < (DoDaiBai - 1)) {
            BienChay = BienChay + 1;
        } else {
            BienChay = 0;
        }
    }

    /// <summary>
    /// Same play-and-advance as Chuyen0Mau, except that the Kt5 to Kt8 flags are cleared in
    /// between.
    /// </summary>
    void ChuyenMau() {        
        for (int a = 0; a < BaiDuocChon[BienChay].Length; a++) {
            char Ca = BaiDuocChon [BienChay] [a];
            PlayPiano (Ca);
        }
        Kt5 = false;
        Kt6 = false;
        Kt7 = false;
        Kt8 = false;
        if (BienChay < (DoDaiBai - 1)) {
            BienChay = BienChay + 1;
        } else {
            BienChay = 0;
        }
    }

    /// <summary>
    /// Refreshes the score text, then plays three note sources at once, Au[10], Au[30] and Au[20],
    /// which PlayPiano maps to '^', 'I' and 'W'.
    /// </summary>
    public void PlayFail()
    {        
        Text te = ScoreGO.GetComponent<Text> ();
        te.text = CrScore.ToString ();
        Au[10].Play ();
        Au[30].Play ();
        Au[20].Play ();
    }

    /// <summary>
    /// Looks up the button by name on each call. (int)(Time.time*10)%2 changes every 0.1 s: at t =
    /// 1.31 the result is 13, which is odd, so the tile shows RedS, and at t = 1.23 the result is
    /// 12, so it shows Colo.
    /// </summary>
    void BlinkB (string BtBl, Sprite Colo) {
        bti = GameObject.Find(BtBl);
        imi = bti.GetComponent<SpriteRenderer> ();
        if ((int)(Time.time * 10) % 2 == 1) {
            imi.sprite = RedS;
        } else {
            imi.sprite = Colo;
        }
    }

    /// <summary>
    /// Guards the one-time end-of-run block in Update; a new scene load starts it as false.
    /// </summary>
    bool KTSetKetThuc;

    /// <summary>
    /// Update acts on it during a single frame and clears it again.
    /// </summary>
    public bool KTChuyenNguoc;

    /// <summary>
    /// Maps 61 distinct characters, one by one, onto Au[0] to Au[60]. Any character without a case
    /// plays nothing, and Play restarts a source that is already sounding.
    /// </summary>
    void PlayPiano(char C){
        switch (C) {
        case '1':
            Au [0].Play ();
            break;
        case '!':
            Au [1].Play ();
            break;
        case '2':
            Au [2].Play ();
            break;
        case '@':
            Au [3].Play ();
            break;
        case '3':
            Au [4].Play ();
            break;
        case '4':
            Au [5].Play ();
            break;
        case '$':
            Au [6].Play ();
            break;
        case '5':
            Au [7].Play ();
            break;
        case '%':
            Au [8].Play ();
            break;
        case '6':
            Au [9].Play ();
            break;
        case '^':
            Au [10].Play ();
            break;
        case '7':
            Au [11].Play ();
            break;
        case '8':
            Au [12].Play ();
            break;
        case '*':
            Au [13].Play ();
            break;
        case '9':
            Au [14].Play ();
            break;
        case '(':
            Au [15].Play ();
            break;
        case '0':
            Au [16].Play ();
            break;
        case 'q':
            Au [17].Play ();
            break;
        case 'Q':
            Au [18].Play ();
            break;
        case 'w':
            Au [19].Play ();
            break;
        case 'W':
            Au [20].Play ();
            break;
        case 'e':
            Au [21].Play ();
            break;
        case 'E':
            Au [22].Play ();
            break;
        case 'r':
            Au [23].Play ();
            break;
        case 't':
            Au [24].Play ();
            break;
        case 'T':
            Au [25].Play ();
            break;
        case 'y':
            Au [26].Play ();
            break;
        case 'Y':
            Au [27].Play ();
            break;
        case 'u':
            Au [28].Play ();
            break;
        case 'i':
            Au [29].Play ();
            break;
        case 'I':
            Au [30].Play ();
            break;
        case 'o':
            Au [31].Play ();
            break;
        case 'O':
            Au [32].Play ();
            break;
        case 'p':
            Au [33].Play ();
            break;
        case 'P':
            Au [34].Play ();
            break;
        case 'a':
            Au [35].Play ();
            break;
        case 's':
            Au [36].Play ();
            break;
        case 'S':
            Au [37].Play ();
            break;
        case 'd':
            Au [38].Play ();
            break;
        case 'D':
            Au [39].Play ();
            break;
        case 'f':
            Au [40].Play ();
            break;
        case 'g':
            Au [41].Play ();
            break;
        case 'G':
            Au [42].Play ();
            break;
        case 'h':
            Au [43].Play ();
            break;
        case 'H':
            Au [44].Play ();
            break;
        case 'j':
            Au [45].Play ();
            break;
        case 'J':
            Au [46].Play ();
            break;
        case 'k':
            Au [47].Play ();
            break;
        case 'l':
            Au [48].Play ();
            break;
        case 'L':
            Au [49].Play ();
            break;
        case 'z':
            Au [50].Play ();
            break;
        case 'Z':
            Au [51].Play ();
            break;
        case 'x':
            Au [52].Play ();
            break;
        case 'c':
            Au [53].Play ();
            break;
        case 'C':
            Au [54].Play ();
            break;
        case 'v':
            Au [55].Play ();
            break;
        case 'V':
            Au [56].Play ();
            break;
        case 'b':
            Au [57].Play ();
            break;
        case 'B':
            Au [58].Play ();
            break;
        case 'n':
            Au [59].Play ();
            break;
        case 'M':
            Au [60].Play ();
            break;
        }
    }

    /// <summary>
    /// Undoes the Escape pause: restores normal time and hides the quit canvas.
    /// </summary>
    public void ResumeClick(){
        ClickS.Play ();
        Time.timeScale = 1;
        CanQuit.enabled = false;
    }
    /// <summary>
    /// Opens the developer page in the Play Store.
    /// </summary>
    public void MoreGameClick(){
        ClickS.Play ();
        Application.OpenURL ("https://play.google.com/store/apps/developer?id=zalvaZo+Games");
    }
    /// <summary>
    /// timeScale is global and survives scene loads, so it is reset to 1 before loading Menu in
    /// case the game was paused.
    /// </summary>
    public void HomeClick(){
        ClickS.Play ();
        Time.timeScale = 1;
        SceneManager.LoadScene ("Menu");
    }
    /// <summary>
    /// Reloading Play0 runs Awake and Start again: the play count rises by one, lanes are redrawn,
    /// and a new random song is drawn when BaiChon is 0.
    /// </summary>
    public void RePlayClick(){
        ClickS.Play ();
        Time.timeScale = 1;
        SceneManager.LoadScene ("Play0");
    }
    /// <summary>
    /// Closes the application; in the Unity editor this call does nothing.
    /// </summary>
    public void QuitClick(){
        Application.Quit ();
    }

    /// <summary>
    /// Android-only share flow through the Java bridge. It waits for the end of the current frame,
    /// then hands the chooser to the current Unity activity.
    /// </summary>
    IEnumerator ShareAndroidText()
    {
        yield return new WaitForEndOfFrame();

        //Create intent for action send
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        // The ACTION_SEND constant is read from the Intent class rather than written as a literal.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

        //put text and subject extra
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);

        //call createChooser method of activity class
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // Wraps the intent in a system chooser titled "Share Via", so the user picks the receiving
        // app.
        AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", chooser);

    }
}
