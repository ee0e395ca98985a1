/*
 * Runs one round of a falling-tile rhythm game on a four-by-four grid of UI buttons named Button1
 * to Button16, where each row of four buttons stands for one element of the chosen song array.
 * Awake and Start prepare the round: they pick the song, build the per-row tap counts in Init,
 * place the first black tiles and take the audio sources. A tap on Button5 to Button8 is checked
 * against the current row's required tap count, and once the row is complete ChuyenMau plays that
 * row's notes, moves every row's sprites four button numbers lower and fills Button13 to Button16.
 * Update drives the shared timer flags: the time-based score, the deadline for a second tap, the
 * failure blink, the delayed game-over screen, the one-time diamond payout, pausing and the
 * occasional interstitial. The other public methods are button handlers for sharing, rating,
 * leaderboards, pausing and scene changes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class Play2Script : MonoBehaviour
{

    /// <summary>
    /// Starts larger than any song and is lowered in Awake to the row count of the shortest of the
    /// nine songs. Update's score formula divides by it, so it must be set before the first tap is
    /// scored.
    /// </summary>
    private int DoDaiMin = 9999;
    /// <summary>
    /// PlayerPrefs key for this mode's best score. Start switches it to the HighScorePlay3 key in
    /// easy mode. The end of ChuyenMau treats a lower stored value as the better result.
    /// </summary>
    private string HIGHSCORE = "HighScorePlay2";

    /// <summary>
    /// BlackS marks a tile that must be tapped, WhiteS an empty tile, BlueS a tapped tile and TranS
    /// a slot past the end of the song. RedS and GreenS are the blink colour and the fail and
    /// finish backgrounds. Tiles are tested by comparing sprite references, so the buttons must
    /// carry these exact assets.
    /// </summary>
    public Sprite BlackS, WhiteS, TranS, BlueS, RedS, GreenS;
    private GameObject bti, btj, ImageGO, TextGO, EasyGO, ScoreGO;
    private Image imi, imj;
    private GameObject gox;
    private Image imx;
    /// <summary>
    /// Click, finish, fail and high-score effect sounds, taken in Start from the sources at indexes
    /// 61 to 64 of Au.
    /// </summary>
    AudioSource ClickS, FinishS, FailS, HSS;
    private Text textSong;
    /// <summary>
    /// Time at which the current row was completed. Update waits 0.05 s after it before calling
    /// ChuyenMau, while KTChuyenMau marks that such a call is pending.
    /// </summary>
    private float TGChuyenMau;
    private bool KTChuyenMau = false;
    private Canvas CanGO, CanPlay, CanGuide, CanNen, CanQuit;
    /// <summary>
    /// All AudioSource components on this object, in component order. Indexes 0 to 60 are the notes
    /// chosen by PlayPiano and 61 to 64 the effect sounds, so the object needs at least 65 sources.
    /// </summary>
    private AudioSource[] Au;
    /// <summary>
    /// Set after the first tap of a two-tap row. TGPhim1 holds the time of that tap, and Update
    /// measures the second-tap deadline from it.
    /// </summary>
    private bool KTPhim1;
    private float TGPhim1;
    /// <summary>
    /// Set when the finish beats the stored best, which makes Update pulse the "NEW BEST SCORE"
    /// text.
    /// </summary>
    private bool KTHighScore;
    /// <summary>
    /// Taps needed for each song row, indexed like the song array. Each value is 1 or 2, and Init
    /// fills the array.
    /// </summary>
    public int[] MotHai;
    public int DoDaiBai;
    /// <summary>
    /// Index of the row currently shown on Button5 to Button8. It is also the number of rows
    /// already cleared, which PlayFail turns into a percentage.
    /// </summary>
    public int BienChay;
    private float DemBlink;
    /// <summary>
    /// Time the round ended, by failure or by finishing. The blink, the game-over delay and the
    /// interstitial delay all count from it.
    /// </summary>
    public float BDDemBlink;
    private bool KTBlink;
    /// <summary>
    /// Name of the button that blinks after a failure and the sprite it alternates with RedS.
    /// </summary>
    private string ButtonBiBlink;
    private Sprite MauBiBlink;
    /// <summary>
    /// Whole-number score, refreshed at the end of every Update by truncating CS.
    /// </summary>
    public int CrScore;
    private float CS;
    /// <summary>
    /// BatDau turns true on the first tap and KetThuc when the round is lost or finished. Together
    /// they decide whether taps are accepted and whether the score clock runs.
    /// </summary>
    public bool BatDau;
    public bool KetThuc;
    /// <summary>
    /// Time from which elapsed play time is counted. Each first tap of a two-tap row moves it 0.05
    /// s later, which takes that time off the score.
    /// </summary>
    private float BatDauDem;
    public float TongTG;
    /// <summary>
    /// Marks which of the current row's four buttons have been tapped. ChuyenMau clears them when
    /// the row advances.
    /// </summary>
    public bool Kt5, Kt6, Kt7, Kt8;
    private int SoBaiUnlock;
    public float Speed;
    /// <summary>
    /// Ensures the interstitial is requested only once per round.
    /// </summary>
    private bool kthienqc;
    /// <summary>
    /// Ensures the diamond payout in Update happens only once per round.
    /// </summary>
    private bool KTKetThuc;
    private Text TextDM;
    private Text textnewbest;
    private string[] BaiDuocChon;
    public int ktint;
    /// <summary>
    /// Seconds allowed between the two taps of a two-tap row before Update ends the round.
    /// </summary>
    private float TGGiuaHaiPhim = 0.2f;
    /// <summary>
    /// Seconds from the end of the round to the game-over screen. Start sets it to 3 on every third
    /// play and to 1 otherwise.
    /// </summary>
    private int tgblink = 1;
    /// <summary>
    /// Subject and body text put into the share intent built by ShareAndroidText.
    /// </summary>
    private string subject = "Taylor Swift Endless Tiles";
    private string body = "Taylor Swift Endless Tiles On GooglePlay: https://play.google.com/store/apps/details?id=qhpgames.taylorswiftendlesstiles or Apple Store: https://itunes.apple.com/app/idYOUR_APPLE_APP_ID";

    /// <summary>
    /// Each song array holds one string per row, in play order. Each character is a key that
    /// PlayPiano maps to one note source, and an empty string is a silent row. In hard mode, a
    /// string of two or more characters makes its row need two taps.
    /// </summary>
    private string TenBai1 = "SAFE AND SOUND";
    private string[] Bai1 = new string[] { "6", "", "0", "", "ps", "a", "e", "", "3", "", "7r", "", "0uo", "", "r", "", "1y", "u", "5u", "", "9u", "", "y", "", "5e", "r", "9r", "y", "0", "Q", "y", "o", "6", "", "0u", "", "ps", "a", "e", "", "3", "", "7r", "", "0uo", "", "r", "", "1u", "", "5", "", "9o", "", "u", "", "5yo", "", "y", "o", "a", "d", "h", "j", "pk", "", "k", "k", "j", "f", "j", "j", "uah", "", "h", "", "G", "a", "d", "d", "tof", "", "f", "f", "of", "", "td", "", "wya", "", "9", "0", "Q", "e", "y", "oa", "pk", "", "k", "", "j", "f", "j", "", "uah", "", "h", "", "G", "a", "d", "f", "to", "", "th", "", "o", "", "t", "", "wa", "dh", "r", "", "ya", "", "", "pk", "", "k", "", "j", "", "fj", "", "uah", "", "a", "", "k", "", "ad", "", "tof", "", "f", "", "o", "d", "t", "", "wya", "", "9", "0", "Q", "e", "y", "oa", "yk", "", "k", "", "yIj", "", "j", "", "roh", "", "h", "", "IpG", "", "", "d", "tof", "", "h", "", "j", "", "k", "f", "", "", "", "", "8", "", "w", "", "toh", "", "w", "", "ypj", "", "w", "", "yak", "", "w", "", "5dz", "", "9", "w", "e", "r", "w", "", "29pj", "", "ak", "pj", "", "", "oh", "uf", "8", "", "w", "", "toh", "", "w", "", "ypj", "", "w", "", "yak", "", "w", "", "5dz", "", "9", "", "r", "", "wak", "9", "29pj", "", "ak", "pj", "e", "", "yoh", "uf", "8", "", "w", "", "toh", "", "w", "", "ypj", "", "w", "", "yak", "", "w", "", "5dz", "", "9", "w", "e", "r", "w", "5", "$Qpj", "", "ak", "pj", "9", "oh", "eoh", "", "30of", "", "r", "", "u", "", "w", "", "29pG", "", "e", "", "y", "", "Q", "", "18uf", "", "oh", "", "pj", "", "ak", "uf", "", "", "", "" };
    private string TenBai2 = "Shake It Off";
    private string[] Bai2 = new string[] { "d", "a", "p", "o", "6a", "e", "e", "", "e", "", "", "e", "e", "", "e", "y", "d", "a", "p", "o", "8a", "t", "t", "", "t", "", "", "t", "t", "", "t", "", "d", "a", "p", "o", "5a", "wp", "wo", "", "w", "", "u", "w", "wy", "", "w", "", "d", "a", "p", "o", "5a", "wp", "wo", "", "w", "", "u", "w", "wy", "", "wy", "y", "d", "a", "p", "o", "6a", "e", "e", "", "e", "", "", "e", "e", "", "e", "y", "d", "a", "p", "o", "8a", "t", "t", "", "t", "", "", "t", "t", "y", "ty", "", "d", "a", "p", "o", "5a", "wp", "wo", "", "w", "", "u", "w", "wy", "", "w", "", "d", "a", "p", "o", "5a", "wp", "wo", "", "w", "", "u", "w", "wy", "", "wa", "", "p", "", "o", "", "60p", "", "", "60o", "60u", "", "", "60", "60", "", "a", "", "p", "", "o", "", "8wp", "", "", "8wo", "8wu", "", "", "8wu", "8wp", "", "a", "", "p", "", "o", "", "59p", "", "", "59", "59o", "", "", "59", "59p", "", "a", "", "o", "", "u", "o", "59p", "", "p", "a", "p", "o", "", "o", "", "", "", "u", "o", "60p", "0", "60a", "", "60o", "", "60u", "0", "60y", "", "60r", "", "60e", "60w", "w", "w", "15p", "15p", "15a", "", "15o", "", "15u", "15", "15y", "", "15r", "", "15e", "15w", "w", "w", "59p", "59p", "59p", "59a", "59o", "", "59u", "59", "59y", "", "59r", "", "59e", "59w", "", "", "59p", "59a", "59o", "", "59", "", "59p", "59a", "59o", "", "59d", "f", "59", "59h", "u", "o", "60p", "60p", "60p", "a", "60o", "", "60u", "60", "60y", "", "60r", "", "60e", "60w", "w", "w", "15p", "15p", "15p", "a", "15o", "", "15u", "15", "15y", "", "15r", "", "15e", "15w", "w", "w", "59p", "59p", "59p", "a", "59o", "", "59u", "59", "59y", "", "59r", "", "59e", "59w", "", "", "59p", "59a", "59o", "", "59", "", "59p", "59a", "59o", "", "59", "" };
    private string TenBai3 = "Bad Blood";
    private string[] Bai3 = new string[] { "h", "h", "h", "8h", "j", "k", "", "wf", "", "", "d", "5a", "", "", "", "9", "h", "h", "h", "9h", "j", "k", "", "ef", "", "", "d", "0a", "", "", "r", "h", "h", "h", "8h", "j", "k", "", "wf", "", "", "d", "5a", "", "", "", "9", "h", "h", "h", "9h", "j", "k", "", "ek", "", "", "z", "0k", "", "", "", "rz", "", "", "", "8h", "j", "k", "", "wf", "", "", "d", "5a", "", "", "", "9", "", "h", "h", "h", "9h", "j", "k", "", "ef", "", "", "d", "0a", "", "", "", "r", "h", "h", "h", "8h", "j", "k", "", "wf", "", "", "d", "5a", "", "", "", "9", "h", "h", "h", "9h", "j", "k", "", "ek", "", "", "z", "0k", "", "", "", "rz", "", "", "", "8o", "", "", "", "wu", "", "", "", "5o", "o", "a", "", "9a", "", "", "", "9I", "", "I", "", "eI", "", "I", "I", "0o", "", "o", "o", "rI", "", "u", "", "8o", "", "", "", "wu", "", "", "", "5o", "o", "a", "", "9a", "", "", "", "9I", "", "I", "I", "eI", "", "I", "", "0o", "o", "o", "", "rI", "", "u", "", "8o", "", "", "", "wu", "", "", "", "5o", "o", "a", "", "9a", "", "", "", "9I", "", "I", "", "eI", "", "I", "", "0o", "o", "o", "", "rI", "", "u", "", "8o", "", "", "", "wu", "", "", "", "5o", "o", "a", "", "9a", "", "", "I", "9I", "I", "I", "I", "eI", "", "I", "", "0", "", "o", "", "ru", "", "", "", "8", "", "", "o", "", "w", "", "", "", "5d", "", "", "a", "9", "", "p", "", "9", "", "o", "", "e", "", "", "", "0d", "", "a", "a", "r", "p", "p", "", "8", "", "o", "", "w", "", "", "", "5d", "", "", "a", "9", "", "p", "", "9", "", "", "", "e", "", "", "", "0", "", "", "" };
    private string TenBai4 = "You Belong With Me";
    private string[] Bai4 = new string[] { "QGJ", "Q", "QIL", "QJ", "QGL", "Q", "QIJ", "QGk", "r", "rJ", "rak", "rJ", "rk", "rJ", "raH", "rG", "QGJ", "Q", "QIL", "QJ", "QGL", "Q", "QIJ", "QGk", "rk", "rJ", "rak", "rJ", "rk", "rJ", "raH", "rG", "QL", "Q", "QIJ", "QJ", "QH", "Q", "QIG", "QH", "QL", "Q", "QIJ", "Q", "QH", "QJ", "QI", "QH", "*", "*L", "*TL", "*", "*J", "*J", "*TH", "*H", "*L", "*J", "*T", "*H", "*", "*J", "*T", "*H", "%", "%", "%Wk", "%", "%J", "%G", "%W", "%", "%H", "%J", "%W", "%J", "%", "%H", "%WG", "%", "7H", "7", "7r", "7", "7J", "7", "7r", "7", "7", "7", "T", "7", "Y", "7", "I", "", "QL", "Q", "QIJ", "QJ", "QH", "Q", "QIG", "QH", "QL", "Q", "QIJ", "Q", "QH", "QJ", "QI", "QH", "*", "*H", "*TL", "*L", "*J", "*J", "*TH", "*", "*L", "*L", "*TJ", "*", "*H", "*J", "*T", "*H", "%", "%", "%Wk", "%", "%J", "%G", "%W", "%", "%H", "%J", "%W", "%J", "%", "%H", "%WG", "%", "7H", "7", "7r", "7", "7J", "7", "7r", "7", "7", "7", "T", "7", "Y", "7", "I", "", "WZ", "W", "WOC", "W", "WV", "W", "WOC", "W", "rZ", "r", "raC", "r", "rV", "r", "raC", "r", "QL", "Q", "QIC", "Q", "QC", "QV", "QIC", "Q", "TV", "T", "TSV", "TB", "TV", "T", "TSC", "T", "WZ", "WC", "WOC", "WZ", "WC", "W", "WOZ", "WL", "rZ", "rC", "raZ", "rC", "r", "rC", "raC", "rZ", "*WT", "JB", "JB", "HV", "", "GC", "HV", "JB", "*WT", "JB", "JB", "", "HV", "GC", "HV", "GC", "QLB", "Q", "QIV", "QB", "Q", "Q", "QVI", "QB", "Q", "QV", "QIB", "QB", "QV", "Q", "QIC", "Q", "*LB", "*", "*TV", "*B", "*", "*", "*TV", "*B", "*", "*V", "*B", "*B", "*V", "*", "*TC", "*", "%Zn", "%", "%W", "%B", "%", "%", "%WZk", "%", "%kZ", "%", "%WC", "%Z", "%C", "%", "%Wk", "%", "7QrZn", "", "", "", "B", "", "", "", "Gk", "", "7Qr", "", "k", "k", "k", "", "J", "" };
    private string TenBai5 = "Love Story";
    private string[] Bai5 = new string[] { "yI", "p", "f", "d", "f", "d", "p", "d", "eyI", "p", "f", "d", "f", "yd", "p", "d", "60TI", "p", "f", "d", "f", "d", "p", "d", "eI", "p", "f", "d", "f", "ed", "p", "d", "7QrI", "p", "f", "d", "f", "d", "p", "d", "ryI", "p", "d", "f", "G", "ir", "G", "7d", "5^9Pdh", "G", "f", "d", "wPG", "f", "d", "s", "wd", "es", "EP", "yo", "59Eyo", "I", "u", "y", "2QeT", "6y", "9", "Qy", "", "", "", "y", "eT", "y", "", "9u", "", "y", "6", "y", "5eT", "9y", "w", "ry", "", "", "9", "y", "5eT", "9y", "w", "eu", "r", "y", "Z", "y", "Qr", "$", "7", "*", "9", "*", "9", "Q", "r", "", "d", "d", "d", "S", "a", "p", "5p", "9p", "wa", "9", "e", "9", "r", "9", "6", "0", "epS", "0", "rad", "0", "TSf", "ed", "2IpS", "6pd", "9d", "0d", "Qpd", "9", "e", "d", "eyS", "d", "", "yIf", "", "d", "9", "dp", "5pS", "9d", "wd", "ed", "road", "e", "y", "d", "opS", "yd", "w", "pf", "w", "9pd", "5pS", "9pd", "7yIa", "9", "Q", "r", "Q", "9", "Q", "r", "ydGk", "r", "QGz", "9Gz", "rGz", "QL", "9k", "7j", "5pdj", "5j", "9k", "w", "r", "w", "ry", "w", "6euoS", "*", "0", "e", "T", "e", "ud", "e", "5oS", "9d", "wod", "9", "eod", "9", "r", "9d", "6pS", "0ad", "e", "0Sf", "r", "0d", "Td", "0d", "7Iad", "Qd", "rf", "Q", "Td", "Qd", "yIad", "Qd", "$pSj", "*h", "e", "QpSG", "I", "TG", "epSG", "QG", "3oaG", "7G", "0G", "wG", "r", "wd", "0", "7oaf", "$", "*", "QIpf", "eIpf", "T", "ed", "Q", "*oah", "5w", "9G", "w", "r", "y", "o", "a", "d", "eup", "", "G", "G", "", "d", "6", "", "29Ipd", "6Ipd", "9oh", "Q", "eIG", "Q", "eyuf", "9", "2yIpd", "6f", "9uof", "Qyd", "QeIpG", "9yd", "eyIpf", "9", "6upd", "*", "0of", "*", "epG", "0", "*of", "6", "6opd", "0f", "ef", "0d", "rG", "0d", "Tf", "0", "7Iad", "Q", "rf", "yd", "IG", "u", "yf", "r", "7Ipd", "Q", "rIf", "Qpd", "7pG", "Q", "6pf", "Q", "5oPd", "9d", "wf", "e", "EPdG", "w", "yG", "o", "eupjLC", "x", "LC", "", "6", "C", "", "z", "" };
    private string TenBai6 = "New Romantics";
    private string[] Bai6 = new string[] { "i", "^9wo", "", "p", "o", "^9w", "", "", "i", "^9qo", "i", "o", "p", "^9qo", "i", "i", "", "i", "8qeo", "", "p", "o", "8qe", "", "", "80wo", "i", "o", "p", "80wo", "i", "", "i", "^9ws", "", "p", "o", "^9w", "", "", "i", "^9qo", "i", "o", "p", "^9qo", "i", "", "8qeo", "i", "", "80w", "", "", "", "", "i", "^9wo", "", "p", "o", "^9w", "", "", "i", "^9qo", "i", "o", "p", "^9qo", "i", "", "i", "8qeo", "", "p", "o", "8qeo", "o", "o", "i", "80wo", "i", "o", "p", "80wo", "i", "o", "p", "80wo", "i", "", "i", "^9ws", "", "p", "o", "^9w", "", "", "y", "^9qo", "i", "o", "p", "^9qo", "i", "y", "y", "8qeo", "i", "o", "p", "8qeo", "i", "", "80w", "i", "o", "i", "o", "p", "", "s", "^9w", "", "^9w", "", "^9w", "s", "s", "s", "^9qs", "p", "p", "o", "^9qo", "", "p", "", "8qe", "", "", "", "8qe", "", "s", "s", "80ws", "p", "p", "o", "80wo", "i", "i", "u", "^9wy", "", "", "", "^9w", "y", "s", "s", "^9qs", "p", "p", "o", "^9qo", "", "p", "", "8qe", "", "", "", "8qe", "y", "s", "s", "80ws", "p", "p", "o", "80wo", "i", "i", "u", "^9wy", "", "i", "i", "^9wi", "y", "p", "o", "^9q", "", "i", "i", "^9qi", "y", "o", "", "8qe", "i", "i", "i", "8qei", "y", "p", "o", "80w", "o", "o", "o", "80wo", "", "o", "", "^9w", "i", "i", "i", "^9wi", "y", "p", "o", "^9q", "i", "i", "i", "^9qi", "y", "o", "", "8qe", "", "i", "i", "8qei", "y", "p", "o", "80w", "i", "o", "", "80wo", "o", "i", "p", "^9w", "y", "i", "", "y", "", "", "^9q", "", "", "", "" };
    private string TenBai7 = "Wildest Dreams";
    private string[] Bai7 = new string[] { "O", "O", "", "*O", "", "", "O", "P", "O", "P", "", "qP", "s", "", "", "P", "s", "s", "i", "(i", "Y", "", "O", "P", "s", "s", "O", "(i", "Y", "", "", "O", "O", "", "*O", "O", "O", "", "P", "", "O", "P", "qs", "", "", "P", "s", "s", "i", "(", "i", "Y", "", "", "Y", "O(", "P", "P", "O", "s", "", "O", "O", "*i", "i", "i", "", "s", "", "", "i", "qi", "i", "i", "", "s", "", "(", "i", "i", "", "s", "", "O", "O", "(P", "P", "P", "s", "P", "O", "i", "", "*i", "i", "i", "i", "s", "", "", "qi", "i", "i", "", "s", "", "", "O", "(P", "", "", "s", "P", "O", "", "", "(i", "Y", "", "", "", "", "%O", "P", "", "O", "(P", "", "O", "P", "@", "", "", "^P", "s", "P", "O", "^P", "", "i", "", "qP", "s", "P", "O", "!P", "", "i", "", "%O", "", "", "%O", "P", "", "O", "(P", "", "O", "P", "@", "", "", "^P", "s", "P", "O", "^P", "", "i", "", "qP", "s", "P", "O", "!P", "", "i", "", "%O", "", "", "%O", "", "", "(", "", "Y", "s", "@", "", "P", "", "^P", "", "D", "", "^", "", "O", "", "qi", "", "", "!O", "O", "O", "O", "%P", "", "P", "", "%O", "", "", "(", "", "Y", "s", "@", "", "P", "", "^P", "", "D", "", "^", "", "O", "", "qi", "", "", "!", "", "", "%", "", "", "!i", "", "", "", "" };
    private string TenBai8 = "Style";
    private string[] Bai8 = new string[] { "7af", "", "yG", "aG", "Qy", "", "yG", "", "QyC", "", "yG", "y", "7C", "r", "rG", "r", "7C", "", "yG", "a", "Qyf", "aG", "r", "raG", "7", "raf", "", "raf", "Qr", "rad", "r", "r", "5af", "", "yG", "aG", "wy", "", "yG", "", "wyC", "", "yG", "y", "5C", "r", "rG", "r", "5C", "", "yG", "", "wy", "", "rG", "r", "5C", "r", "G", "r", "9wC", "r", "rG", "r", "7af", "", "yG", "aG", "Qy", "", "yG", "", "QyC", "", "yG", "y", "7C", "r", "rG", "r", "7C", "", "yG", "a", "Qyf", "aG", "r", "raG", "7", "raf", "", "raf", "Qr", "rad", "r", "r", "5af", "", "yG", "aG", "wy", "", "yG", "", "wyC", "", "yG", "y", "5C", "r", "rG", "r", "5C", "", "yG", "", "wyC", "", "rG", "r", "5C", "r", "G", "r", "9wC", "r", "rd", "r", "7dj", "", "yj", "dG", "Qy", "", "yaf", "", "Qy", "", "yaj", "y", "7", "r", "r", "rG", "7aj", "ah", "y", "ah", "Qy", "aG", "r", "raG", "7", "raf", "", "raf", "Qr", "rad", "r", "r", "5af", "", "yG", "aG", "wy", "", "yG", "", "wyC", "", "yG", "y", "5C", "r", "rG", "r", "5af", "", "yG", "aG", "yw", "", "rG", "r", "5C", "r", "G", "r", "9wC", "r", "rG", "r", "30wry", "", "y", "", "y", "a", "yd", "d", "yd", "d", "yd", "ya", "f", "r", "ra", "ra", "$QeTu", "", "y", "", "y", "a", "rd", "rd", "d", "rd", "d", "ra", "f", "r", "ra", "ra", "5wryI", "", "y", "", "yd", "d", "yd", "a", "yd", "", "ya", "yd", "", "ra", "r", "rd", "", "a", "u", "I", "p", "", "p", "I", "p", "a", "G", "", "f", "", "d", "", "2Tpf", "9", "9", "9", "QeIpf", "9", "9", "9", "2Ipf", "9", "9", "9", "QeIpf", "9", "9", "92Ipf", "9", "9pG", "9", "Qepf", "9", "9odGj", "9", "2", "9", "9pG", "9", "pf", "6d", "6a", "e", "5oaf", "w", "w", "w", "ryoaf", "w", "w", "w", "5oaf", "w", "w", "w", "ryoaf", "w", "w", "w", "5oaf", "w", "woaG", "wof", "ry", "w", "wadj", "w", "5", "w", "wadG", "w", "paf", "6d", "6a", "e", "Iaf", "7", "7", "7", "9QIaf", "7", "7", "7", "Iaf", "7", "7", "7", "9QIaf", "7", "7Iad", "7", "Iaf", "7", "7af", "7", "9Qaf", "7", "7afj", "7", "", "7", "7aG", "7", "af", "6d", "6a", "e", "5oaf", "w", "w", "woaf", "ry", "w", "woaf", "w", "5", "w", "woaG", "w", "roayf", "wd", "wa", "w", "5oaf", "w", "w", "woaf", "ry", "w", "woaf", "w", "5", "w", "w", "w", "", "6", "6", "e" };
    private string TenBai9 = "Blank Space";
    private string[] Bai9 = new string[] { "l", "", "", "q", "", "g", "", "", "q", "", "", "j", "", "", "q", "", "g", "", "", "q", "", "48q", "", "4", "qi", "i", "4", "", "i", "i", "", "qi", "i", "", "4i", "", "4", "qo", "p", "e", "p", "", "o", "", "i", "wo", "i", "o", "", "269i", "y", "", "2", "9i", "i", "2", "", "i", "i", "", "9i", "i", "", "2i", "", "2", "9o", "p", "2", "p", "", "2o", "o", "9", "i", "", "", "^qE", "", "i", "^", "Ei", "", "^", "", "t", "t", "^p", "", "Ep", "", "", "^E", "", "i", "^", "Ei", "", "^", "", "t", "t", "^p", "", "Ep", "", "", "8wE", "", "i", "8", "ti", "", "8", "", "t", "", "8p", "", "tp", "", "", "8wo", "", "", "8", "t", "", "8o", "", "", "8", "", "t", "", "", "4", "qo", "p", "e", "p", "", "o", "o", "i", "wo", "", "o", "", "269y", "", "", "2", "9i", "i", "2", "", "i", "i", "", "9i", "i", "", "2i", "", "", "2", "9o", "p", "2", "p", "", "o", "2", "o", "9", "i", "o", "", "^qE", "", "i", "^", "Ei", "", "^", "", "t", "", "^p", "", "Ep", "", "E", "^E", "i", "i", "^", "Ei", "", "^", "t", "t", "", "^p", "", "Ep", "", "", "8wE", "", "i", "8i", "t", "", "8i", "", "t", "", "8p", "", "tp", "", "", "8wt", "t", "t", "t", "t", "", "t", "", "t", "", "t", "t", "i", "", "t", "", "48q", "", "i", "4i", "qi", "i", "4i", "i", "o", "", "p", "", "q", "", "", "48q", "", "i", "4i", "qi", "i", "ei", "", "p", "", "u", "", "wu", "", "y", "", "269", "", "i", "2i", "9i", "i", "2i", "i", "o", "", "p", "", "9", "", "", "269", "", "i", "2i", "9i", "", "2i", "", "p", "", "2u", "", "9u", "", "y", "", "^qE", "", "s", "^s", "Es", "", "^P", "", "p", "", "^P", "", "Ep", "", "o", "", "^qE", "", "o", "^o", "Eo", "", "^o", "", "P", "", "^p", "", "Ep", "", "o", "", "8wt", "", "s", "8s", "ts", "", "8P", "", "p", "", "8P", "", "tp", "", "o", "", "8wt", "", "P", "8", "tP", "", "8", "", "iP", "", "8", "", "tiP", "", "is", "", "48q", "", "i", "4i", "qi", "i", "4i", "i", "o", "", "p", "", "q", "", "", "48q", "", "i", "4i", "qi", "i", "ei", "", "p", "", "u", "", "wu", "", "y", "", "269", "", "i", "2i", "9i", "i", "2i", "i", "o", "", "p", "", "9", "", "", "269", "", "i", "2i", "9i", "", "2i", "", "p", "", "2u", "", "9u", "", "y", "^qE", "", "s", "^s", "Es", "", "^P", "", "p", "", "^P", "", "Ep", "", "o", "", "^qE", "", "o", "^o", "Eo", "", "^o", "", "P", "", "^p", "", "Ep", "", "o", "", "8wt", "", "", "8i", "to", "", "8o", "i", "o", "", "8", "", "to", "", "", "8wt", "i", "", "y", "", "", "", "i", "p", "", "i", "", "i", "" };

    /// <summary>
    /// The share intent is built in a coroutine because ShareAndroidText first waits for the end of
    /// the frame.
    /// </summary>
    public void ShareClick()
    {
        ClickS.Play();

        StartCoroutine(ShareAndroidText());
    }

    /// <summary>
    /// Opens the game's store page through the Android market URI scheme.
    /// </summary>
    public void RateClick()
    {
        ClickS.Play();

        Application.OpenURL("market://details?id=qhpgames.taylorswiftendlesstiles");
    }

    /// <summary>
    /// Signs in to Google Play Games if needed, then submits the stored best scores and shows the
    /// leaderboard.
    /// </summary>
    public void TopClick()
    {
        ClickS.Play();

        // Records that the player has asked for the leaderboard, and Awake uses this flag to sign
        // in automatically on later rounds.
        if (PlayerPrefs.GetInt("PlayGame") == 0)
        {
            PlayerPrefs.SetInt("PlayGame", 1);
        }
        // Sign-in is asynchronous, and DaLogin only becomes 1 inside the callback when it
        // succeeds.
        if (PlayerPrefs.GetInt("DaLogin") == 0)
        {
            PlayGamesPlatform.Activate();

            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    PlayerPrefs.SetInt("DaLogin", 1);
                }
            });
        }
        // Submits the best score stored under each of the four mode keys (0 to 3), ignoring the
        // results, and then opens the leaderboard screen.
        if (PlayerPrefs.GetInt("DaLogin") == 1)
        {
            Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay0"), "YOUR_LEADERBOARD_ID_0", (bool success) =>
            {
            });
            Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay1"), "YOUR_LEADERBOARD_ID_1", (bool success) =>
            {
            });
            Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay2"), "YOUR_LEADERBOARD_ID_2", (bool success) =>
            {
            });
            Social.ReportScore(PlayerPrefs.GetInt("HighScorePlay3"), "YOUR_LEADERBOARD_ID_3", (bool success) =>
            {
            });
            Social.ShowLeaderboardUI();
        }
    }

    /// <summary>
    /// Shows the banner, reports achievements, sets up canvases and texts, places the first tiles,
    /// picks the song and builds the tap table.
    /// </summary>
    void Start()
    {
        // Clearing kthienqc lets this round request one interstitial from Update.
        AdmobVNTIS._showBanner();
        kthienqc = false;
        // Awake has already incremented SoLanPlay, and Unity runs Awake before Start, so this
        // tests the current round's count. For example, the 6th round gives 6 % 3 == 0 and a
        // 3-second delay, while the 7th round gives 1 second.
        if (PlayerPrefs.GetInt("SoLanPlay") % 3 == 0)
        {
            tgblink = 3;
        }
        else
        {
            tgblink = 1;
        }

        if (PlayerPrefs.GetInt("DaLogin") == 1)
        {
            // Each UnN flag is latched once its report succeeds, so each achievement is sent once.
            // It is only sent while logged in.
            if (PlayerPrefs.GetInt("Un1") == 0)
            {
                // Un1 to Un7 unlock once the round counter is above 10, 20, 50, 100, 200, 300 and
                // 500 in turn.
                if (PlayerPrefs.GetInt("SoLanPlay") > 10)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_1", 100.0f, (bool success) =>
                    {
                        if (success) { PlayerPrefs.SetInt("Un1", 1); }
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un2") == 0)
            {
                if (PlayerPrefs.GetInt("SoLanPlay") > 20)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_2", 100.0f, (bool success) =>
                    {
                        if (success) { PlayerPrefs.SetInt("Un2", 1); }
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un3") == 0)
            {
                if (PlayerPrefs.GetInt("SoLanPlay") > 50)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_3", 100.0f, (bool success) =>
                    {
                        if (success) { PlayerPrefs.SetInt("Un3", 1); }
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un4") == 0)
            {
                if (PlayerPrefs.GetInt("SoLanPlay") > 100)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_4", 100.0f, (bool success) =>
                    {
                        if (success) { PlayerPrefs.SetInt("Un4", 1); }
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un5") == 0)
            {
                if (PlayerPrefs.GetInt("SoLanPlay") > 200)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_5", 100.0f, (bool success) =>
                    {
                        if (success) { PlayerPrefs.SetInt("Un5", 1); }
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un6") == 0)
            {
                if (PlayerPrefs.GetInt("SoLanPlay") > 300)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_6", 100.0f, (bool success) =>
                    {
                        if (success) { PlayerPrefs.SetInt("Un6", 1); }
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un7") == 0)
            {
                if (PlayerPrefs.GetInt("SoLanPlay") > 500)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_7", 100.0f, (bool success) =>
                    {
                        if (success) { PlayerPrefs.SetInt("Un7", 1); }
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un8") == 0)
            {
                // Un8 and Un9 depend on either of the first two mode keys holding a best score
                // above 300 or above 600.
                if (PlayerPrefs.GetInt("HighScorePlay0") > 300 || PlayerPrefs.GetInt("HighScorePlay1") > 300)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_8", 100.0f, (bool success) =>
                    {
                        if (success) { PlayerPrefs.SetInt("Un8", 1); }
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un9") == 0)
            {
                if (PlayerPrefs.GetInt("HighScorePlay0") > 600 || PlayerPrefs.GetInt("HighScorePlay1") > 600)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_9", 100.0f, (bool success) =>
                    {
                        if (success) { PlayerPrefs.SetInt("Un9", 1); }
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un10") == 0)
            {
                // Un10 and Un11 test the two keys this script writes, where a lower value is the
                // better result, against 300 and 200.
                if (PlayerPrefs.GetInt("HighScorePlay2") < 300 || PlayerPrefs.GetInt("HighScorePlay3") < 300)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_10", 100.0f, (bool success) =>
                    {
                        if (success) { PlayerPrefs.SetInt("Un10", 1); }
                    });
                }
            }
            if (PlayerPrefs.GetInt("Un11") == 0)
            {
                if (PlayerPrefs.GetInt("HighScorePlay2") < 200 || PlayerPrefs.GetInt("HighScorePlay3") < 200)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_11", 100.0f, (bool success) =>
                    {
                        if (success) { PlayerPrefs.SetInt("Un11", 1); }
                    });
                }
            }
        }

        // At the start only the play, guide and background canvases show. The game-over canvas
        // waits for Update, and the quit canvas waits for Escape.
        CanGO = GameObject.Find("CanvasGO").GetComponent<Canvas>();
        CanGO.enabled = false;
        CanPlay = GameObject.Find("CanvasPlay").GetComponent<Canvas>();
        CanPlay.enabled = true;
        CanGuide = GameObject.Find("CanvasGuide").GetComponent<Canvas>();
        CanGuide.enabled = true;
        CanNen = GameObject.Find("CanvasNen").GetComponent<Canvas>();
        CanNen.enabled = true;
        CanQuit = GameObject.Find("CanvasQuit").GetComponent<Canvas>();
        CanQuit.enabled = false;

        textSong = GameObject.Find("TextSong").GetComponent<Text>();
        TextDM = GameObject.Find("TextDiamonds").GetComponent<Text>();
        // Shows the saved diamond total, and Update adds this round's score to it when the round
        // ends.
        TextDM.text = PlayerPrefs.GetInt("Diamonds").ToString();

        Text T = GameObject.Find("TextMode").GetComponent<Text>();
        // EasyMode chooses both the mode label and which best-score key this round reads and
        // writes.
        if (PlayerPrefs.GetInt("EasyMode") == 0)
        {
            T.text = "Tiles Hard";
            HIGHSCORE = "HighScorePlay2";
        }
        else
        {
            HIGHSCORE = "HighScorePlay3";
            T.text = "Tiles Easy";
        }

        ImageGO = GameObject.Find("ImageGO");
        TextGO = GameObject.Find("TextGO");
        EasyGO = GameObject.Find("EasyGO");
        ScoreGO = GameObject.Find("ScoreGO");

        Image BG = ImageGO.GetComponent<Image>();
        BG.sprite = RedS;

        T = EasyGO.GetComponent<Text>();
        // A stored value of 9999 or more is shown as dashes instead of a number.
        if (PlayerPrefs.GetInt(HIGHSCORE) < 9999)
        {
            T.text = "BEST SCORE: " + PlayerPrefs.GetInt(HIGHSCORE).ToString();
        }
        else
        {
            T.text = "BEST SCORE: ---";
        }
        T = ScoreGO.GetComponent<Text>();
        T.text = "";
        // Au must be filled here, before Init and before the effect sounds are taken from it,
        // because every sound lookup uses its index order.
        Au = GetComponents<AudioSource>();

        // Sets up the first board. Row 0 is always Button6, row 1 is one random tile of Button9 to
        // Button12, and row 2 is one random tile of Button13 to Button16. The integer Random.Range
        // excludes its upper bound, so (9, 13) gives 9 to 12.
        int rs = 6;
        GameObject bt6 = GameObject.Find("Button" + rs.ToString());
        Image im6 = bt6.GetComponent<Image>();
        im6.sprite = BlackS;

        int rsN = Random.Range(9, 13);
        GameObject btN = GameObject.Find("Button" + rsN.ToString());
        Image imN = btN.GetComponent<Image>();
        imN.sprite = BlackS;

        int rsM = Random.Range(13, 17);
        GameObject btM = GameObject.Find("Button" + rsM.ToString());
        Image imM = btM.GetComponent<Image>();
        imM.sprite = BlackS;

        // BaiChon 0 picks a random unlocked song, and values 1 to 9 pick that song directly.
        if (PlayerPrefs.GetInt("BaiChon") == 0)
        {
            SoBaiUnlock = 0;
            for (int i = 1; i < 10; i++)
            {
                if (PlayerPrefs.GetInt("Buy" + i.ToString()) == 1)
                {
                    SoBaiUnlock++;
                }
            }

            // Picks the n-th unlocked song, with n from 1 to SoBaiUnlock. For example, with Buy2,
            // Buy5 and Buy7 set, SoBaiUnlock is 3. If baihat is 2, demdem reaches 2 at i = 5, so
            // song 5 is chosen.
            int baihat = Random.Range(1, SoBaiUnlock + 1);
            int demdem = 0;
            for (int i = 1; i < 10; i++)
            {
                if (PlayerPrefs.GetInt("Buy" + i.ToString()) == 1)
                {
                    demdem++;
                    if (demdem == baihat)
                    {
                        switch (i)
                        {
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
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 1)
        {
            BaiDuocChon = Bai1;
            textSong.text = TenBai1;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 2)
        {
            BaiDuocChon = Bai2;
            textSong.text = TenBai2;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 3)
        {
            BaiDuocChon = Bai3;
            textSong.text = TenBai3;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 4)
        {
            BaiDuocChon = Bai4;
            textSong.text = TenBai4;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 5)
        {
            BaiDuocChon = Bai5;
            textSong.text = TenBai5;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 6)
        {
            BaiDuocChon = Bai6;
            textSong.text = TenBai6;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 7)
        {
            BaiDuocChon = Bai7;
            textSong.text = TenBai7;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 8)
        {
            BaiDuocChon = Bai8;
            textSong.text = TenBai8;
        }
        else if (PlayerPrefs.GetInt("BaiChon") == 9)
        {
            BaiDuocChon = Bai9;
            textSong.text = TenBai9;
        }

        // Init needs the chosen array, so it runs only after the song has been picked.
        Init(BaiDuocChon);
        ClickS = Au[61];
        FinishS = Au[62];
        FailS = Au[63];
        HSS = Au[64];
    }
    /// <summary>
    /// Unity calls this before Start, so DoDaiMin and the incremented round counter are ready when
    /// Start runs.
    /// </summary>
    void Awake()
    {
        if (DoDaiMin > Bai1.Length)
        {
            DoDaiMin = Bai1.Length;
        }
        if (DoDaiMin > Bai2.Length)
        {
            DoDaiMin = Bai2.Length;
        }
        if (DoDaiMin > Bai3.Length)
        {
            DoDaiMin = Bai3.Length;
        }
        if (DoDaiMin > Bai4.Length)
        {
            DoDaiMin = Bai4.Length;
        }
        if (DoDaiMin > Bai5.Length)
        {
            DoDaiMin = Bai5.Length;
        }
        if (DoDaiMin > Bai6.Length)
        {
            DoDaiMin = Bai6.Length;
        }
        if (DoDaiMin > Bai7.Length)
        {
            DoDaiMin = Bai7.Length;
        }
        if (DoDaiMin > Bai8.Length)
        {
            DoDaiMin = Bai8.Length;
        }
        if (DoDaiMin > Bai9.Length)
        {
            DoDaiMin = Bai9.Length;
        }

        // Keeps the screen on while playing, since the game runs on taps and timers without other
        // input.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Signs in automatically only after the player has once opened the leaderboard through
        // TopClick and is not yet signed in.
        if (PlayerPrefs.GetInt("PlayGame") == 1 && PlayerPrefs.GetInt("DaLogin") == 0)
        {
            PlayGamesPlatform.Activate();

            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    PlayerPrefs.SetInt("DaLogin", 1);
                }
            });
        }

        // Counts rounds. Every load of this scene adds one, including reloads from RePlayClick.
        PlayerPrefs.SetInt("SoLanPlay", PlayerPrefs.GetInt("SoLanPlay") + 1);
    }
    /// <summary>
    /// Builds MotHai from the song array so that each row index has its required tap count.
    /// </summary>
    private void Init(string[] bdc)
    {
        DoDaiBai = bdc.Length;
        MotHai = new int[DoDaiBai];
        // In hard mode a row needs two taps when its string has two or more characters. For
        // example, "ps" gives 2, while "6" and "" give 1.
        if (PlayerPrefs.GetInt("EasyMode") == 0)
        {
            for (int i = 0; i < DoDaiBai; i++)
            {
                if (bdc[i].Length < 2)
                {
                    MotHai[i] = 1;
                }
                else
                {
                    MotHai[i] = 2;
                }
            }
            // Forces the first four rows to one tap, which matches Start laying out rows 0 to 2 as
            // single black tiles.
            MotHai[0] = 1;
            MotHai[1] = 1;
            MotHai[2] = 1;
            MotHai[3] = 1;
        }
        else
        {
            for (int i = 0; i < DoDaiBai; i++)
            {
                MotHai[i] = 1;
            }
        }
    }
    /// <summary>
    /// The four tap handlers are identical apart from the button name and which Kt flag belongs to
    /// the tapped button.
    /// </summary>
    public void Button5Click()
    {
        // While the first row is current, every tap restarts the clock and hides the guide, so
        // timing begins at the player's first tap.
        if (BienChay == 0)
        {
            BatDau = true;
            CanGuide.enabled = false;
            BatDauDem = Time.time;
        }
        // Taps are ignored before the first tap has started the round and after the round has
        // ended.
        if (BatDau && !KetThuc)
        {
            gox = GameObject.Find("Button5");
            imx = gox.GetComponent<Image>();
            // Only a black tile counts. Tapping a white, transparent or already blue tile ends the
            // round.
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt5 = true;
                // a counts this tap plus the other already-tapped buttons of the row. For example,
                // on a two-tap row where Button7 was tapped first, tapping Button5 gives a = 2,
                // which matches MotHai.
                int a = 1;
                if (Kt6)
                {
                    a++;
                }
                if (Kt7)
                {
                    a++;
                }
                if (Kt8)
                {
                    a++;
                }
                // When the count matches, the row is complete and ChuyenMau is queued for Update
                // 0.05 s later. Otherwise a second tap is awaited within TGGiuaHaiPhim.
                if (a == MotHai[BienChay])
                {
                    KTChuyenMau = true;
                    TGChuyenMau = Time.time;
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true;
                    TGPhim1 = Time.time;
                    BatDauDem += 0.05f;
                }
            }
            else
            {
                // A wrong tap ends the round. The tapped button then blinks red and white, and
                // PlayFail shows the percentage reached.
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button5";

                PlayFail();
                FailS.Play();
                KTBlink = true;
            }
        }
    }
    /// <summary>
    /// Same logic as Button5Click, for Button6.
    /// </summary>
    public void Button6Click()
    {
        if (BienChay == 0)
        {
            BatDau = true;
            CanGuide.enabled = false;
            BatDauDem = Time.time;
        }
        if (BatDau && !KetThuc)
        {
            gox = GameObject.Find("Button6");
            imx = gox.GetComponent<Image>();
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt6 = true;
                int a = 1;
                if (Kt5)
                {
                    a++;
                }
                if (Kt7)
                {
                    a++;
                }
                if (Kt8)
                {
                    a++;
                }
                if (a == MotHai[BienChay])
                {
                    KTChuyenMau = true;
                    TGChuyenMau = Time.time;
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true;
                    TGPhim1 = Time.time;
                    BatDauDem += 0.05f;
                }
            }
            else
            {
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button6";

                PlayFail();
                FailS.Play();
                KTBlink = true;
            }
        }
    }
    /// <summary>
    /// Same logic as Button5Click, for Button7.
    /// </summary>
    public void Button7Click()
    {
        if (BienChay == 0)
        {
            BatDau = true;
            CanGuide.enabled = false;
            BatDauDem = Time.time;
        }
        if (BatDau && !KetThuc)
        {
            gox = GameObject.Find("Button7");
            imx = gox.GetComponent<Image>();
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt7 = true;
                int a = 1;
                if (Kt6)
                {
                    a++;
                }
                if (Kt5)
                {
                    a++;
                }
                if (Kt8)
                {
                    a++;
                }
                if (a == MotHai[BienChay])
                {
                    KTChuyenMau = true;
                    TGChuyenMau = Time.time;
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true;
                    TGPhim1 = Time.time;
                    BatDauDem += 0.05f;
                }
            }
            else
            {
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button7";
                KTBlink = true;

                PlayFail();
                FailS.Play();
            }
        }
    }
    /// <summary>
    /// Same logic as Button5Click, for Button8.
    /// </summary>
    public void Button8Click()
    {
        if (BienChay == 0)
        {
            BatDau = true;
            CanGuide.enabled = false;
            BatDauDem = Time.time;
        }
        if (BatDau && !KetThuc)
        {
            gox = GameObject.Find("Button8");
            imx = gox.GetComponent<Image>();
            if (imx.sprite == BlackS)
            {
                imx.sprite = BlueS;
                Kt8 = true;
                int a = 1;
                if (Kt6)
                {
                    a++;
                }
                if (Kt7)
                {
                    a++;
                }
                if (Kt5)
                {
                    a++;
                }
                if (a == MotHai[BienChay])
                {
                    KTChuyenMau = true;
                    TGChuyenMau = Time.time;
                    KTPhim1 = false;
                }
                else
                {
                    KTPhim1 = true;
                    TGPhim1 = Time.time;
                    BatDauDem += 0.05f;
                }
            }
            else
            {
                KetThuc = true;
                BDDemBlink = Time.time;
                MauBiBlink = WhiteS;
                ButtonBiBlink = "Button8";
                KTBlink = true;

                KetThuc = true;
                PlayFail();
                FailS.Play();
            }
        }
    }
    /// <summary>
    /// Advances the board by one row after the current row is completed.
    /// </summary>
    private void ChuyenMau()
    {
        // Plays every character of the completed row's string, so an empty row makes no sound.
        for (int i = 0; i < BaiDuocChon[BienChay].Length; i++)
        {
            char CHARbaihat = BaiDuocChon[BienChay][i];
            PlayPiano(CHARbaihat);
        }

        // The tap flags are cleared before BienChay moves on, so the next row starts with no taps
        // counted.
        Kt5 = false;
        Kt6 = false;
        Kt7 = false;
        Kt8 = false;
        BienChay++;

        // Ascending i lets Button i copy Button i+4 before Button i+4 is itself overwritten at
        // step i+4. After the loop, Button13 to Button16 still hold their old sprites until they
        // are refilled below.
        for (int i = 1; i <= 12; i++)
        {
            bti = GameObject.Find("Button" + i.ToString());
            imi = bti.GetComponent<Image>();
            btj = GameObject.Find("Button" + (i + 4).ToString());
            imj = btj.GetComponent<Image>();
            imi.sprite = imj.sprite;
        }
        // After the increment, Button5 to Button8 show row BienChay, Button9 to Button12 row
        // BienChay+1 and Button13 to Button16 row BienChay+2. That is why the refill reads
        // MotHai[BienChay + 2].
        if (BienChay < DoDaiBai - 2)
        {
            if (MotHai[BienChay + 2] == 2)
            {
                GameObject bti13 = GameObject.Find("Button13");
                GameObject bti14 = GameObject.Find("Button14");
                GameObject bti15 = GameObject.Find("Button15");
                GameObject bti16 = GameObject.Find("Button16");
                Image imi13 = bti13.GetComponent<Image>();
                Image imi14 = bti14.GetComponent<Image>();
                Image imi15 = bti15.GetComponent<Image>();
                Image imi16 = bti16.GetComponent<Image>();
                // ha is 0 to 2 and selects one of three two-tile layouts: 13 with 15, 13 with 16,
                // or 14 with 16. Each layout has one black tile among 13 and 14 and one among 15
                // and 16.
                int ha = Random.Range(0, 3);
                if (ha == 0)
                {
                    imi13.sprite = BlackS;
                    imi14.sprite = WhiteS;
                    imi15.sprite = BlackS;
                    imi16.sprite = WhiteS;
                }
                else if (ha == 1)
                {
                    imi13.sprite = BlackS;
                    imi14.sprite = WhiteS;
                    imi15.sprite = WhiteS;
                    imi16.sprite = BlackS;
                }
                else if (ha == 2)
                {
                    imi13.sprite = WhiteS;
                    imi14.sprite = BlackS;
                    imi15.sprite = WhiteS;
                    imi16.sprite = BlackS;
                }
            }
            else
            {
                // A one-tap row gets exactly one random black tile among Button13 to Button16, and
                // the other three become white.
                int r = Random.Range(13, 17);
                GameObject bti = GameObject.Find("Button" + r.ToString());
                Image imi = bti.GetComponent<Image>();
                imi.sprite = BlackS;
                for (int i = 13; i < 17; i++)
                {
                    if (i != r)
                    {
                        GameObject btw = GameObject.Find("Button" + i.ToString());
                        Image imw = btw.GetComponent<Image>();
                        imw.sprite = WhiteS;
                    }
                }
            }
        }
        else if (BienChay == DoDaiBai - 2)
        {
            GameObject btr13 = GameObject.Find("Button13");
            Image imr13 = btr13.GetComponent<Image>();
            imr13.sprite = TranS;
            GameObject btr14 = GameObject.Find("Button14");
            Image imr14 = btr14.GetComponent<Image>();
            imr14.sprite = TranS;
            GameObject btr15 = GameObject.Find("Button15");
            Image imr15 = btr15.GetComponent<Image>();
            imr15.sprite = TranS;
            GameObject btr16 = GameObject.Find("Button16");
            Image imr16 = btr16.GetComponent<Image>();
            imr16.sprite = TranS;
        }
        else if (BienChay == DoDaiBai - 1)
        {
            GameObject btr9 = GameObject.Find("Button9");
            Image imr9 = btr9.GetComponent<Image>();
            imr9.sprite = TranS;
            GameObject btr10 = GameObject.Find("Button10");
            Image imr10 = btr10.GetComponent<Image>();
            imr10.sprite = TranS;
            GameObject btr11 = GameObject.Find("Button11");
            Image imr11 = btr11.GetComponent<Image>();
            imr11.sprite = TranS;
            GameObject btr12 = GameObject.Find("Button12");
            Image imr12 = btr12.GetComponent<Image>();
            imr12.sprite = TranS;
        }
        else if (BienChay == DoDaiBai)
        {
            GameObject btr5 = GameObject.Find("Button5");
            Image imr5 = btr5.GetComponent<Image>();
            imr5.sprite = TranS;
            GameObject btr6 = GameObject.Find("Button6");
            Image imr6 = btr6.GetComponent<Image>();
            imr6.sprite = TranS;
            GameObject btr7 = GameObject.Find("Button7");
            Image imr7 = btr7.GetComponent<Image>();
            imr7.sprite = TranS;
            GameObject btr8 = GameObject.Find("Button8");
            Image imr8 = btr8.GetComponent<Image>();
            imr8.sprite = TranS;

            // Finishing ends the round without setting KTBlink, so Update's non-blink branch shows
            // the game-over canvas after tgblink seconds.
            KetThuc = true;
            BDDemBlink = Time.time;
            // A lower score is better, so this is a new best when the stored value exceeds it.
            // CrScore still holds the value truncated at the end of the previous frame, because
            // ChuyenMau runs inside Update before CrScore is reassigned.
            if (PlayerPrefs.GetInt(HIGHSCORE) > CrScore)
            {
                PlayerPrefs.SetInt(HIGHSCORE, CrScore);
                KTHighScore = true;

                textnewbest = EasyGO.GetComponent<Text>();
                textnewbest.text = "NEW BEST SCORE";
                HSS.Play();

                imi = ImageGO.GetComponent<Image>();
                imi.sprite = GreenS;

                Text T = ScoreGO.GetComponent<Text>();
                T.text = CrScore.ToString();
            }
            else
            {
                FinishS.Play();

                imi = ImageGO.GetComponent<Image>();
                imi.sprite = GreenS;

                Text T = EasyGO.GetComponent<Text>();
                T.text = "BEST SCORE: " + PlayerPrefs.GetInt(HIGHSCORE).ToString();

                T = ScoreGO.GetComponent<Text>();
                T.text = CrScore.ToString();
            }
        }
    }
    /// <summary>
    /// Shows how much of the song was cleared, using integer arithmetic with the multiplication
    /// done first. For example, 75 of 300 rows gives 7500 / 300 = 25%, whereas dividing first would
    /// give 0. It also plays the note sources that PlayPiano maps to '^', 'I' and 'W'.
    /// </summary>
    private void PlayFail()
    {
        Text T = ScoreGO.GetComponent<Text>();
        T.text = (100 * BienChay / DoDaiBai).ToString() + "%";
        Au[10].Play();
        Au[30].Play();
        Au[20].Play();
    }
    /// <summary>
    /// Finds the button by name on every call and switches its sprite every tenth of a second. For
    /// example, at t = 1.31 the value 13 is odd, giving red, and at t = 1.23 the value 12 is even,
    /// giving Colo.
    /// </summary>
    void BlinkB(string BtBl, Sprite Colo)
    {
        bti = GameObject.Find(BtBl);
        imi = bti.GetComponent<Image>();
        if ((int)(Time.time * 10) % 2 == 1)
        {
            imi.sprite = RedS;
        }
        else
        {
            imi.sprite = Colo;
        }
    }

    /// <summary>
    /// Runs each frame, in order: pause handling, payout, score, queued row advance, interstitial,
    /// blinking, game-over switch, best-score pulse and second-tap deadline.
    /// </summary>
    void Update()
    {
        // Escape toggles the quit canvas and the pause. Time.timeScale 0 stops Time.time, so every
        // timer below freezes while paused.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ClickS.Play();

            if (CanQuit.enabled == false)
            {
                CanQuit.enabled = true;
                Time.timeScale = 0;
            }
            else
            {
                CanQuit.enabled = false;
                Time.timeScale = 1;
            }
        }

        // Pays the round's score into diamonds once, on both loss and finish. CS stops changing
        // once KetThuc is set, so the amount is the final score.
        if (KetThuc && !KTKetThuc)
        {
            KTKetThuc = true;

            PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + CrScore);
            TextDM.text = PlayerPrefs.GetInt("Diamonds").ToString();
        }
        // The score is the seconds per row times 1000, scaled down for longer songs. For example,
        // 30 s over 300 rows with DoDaiMin = 250 gives 0.1 × 1000 / (1 + 0.1 × 300 / 250) = 100 /
        // 1.12 ≈ 89.
        if (BatDau && !KetThuc)
        {
            TongTG = Time.time - BatDauDem;
            CS = (TongTG / DoDaiBai) * 1000 / (1 + (0.1f * DoDaiBai / DoDaiMin));
        }

        // The 0.05 s wait keeps the blue tap visible briefly before the rows move.
        if (KTChuyenMau)
        {
            if (Time.time - TGChuyenMau > 0.05f)
            {
                ChuyenMau();
                KTChuyenMau = false;
            }
        }
        // On every third round, the interstitial is requested 0.6 s after the round ends, and only
        // once.
        if ((PlayerPrefs.GetInt("SoLanPlay") % 3 == 0) && KetThuc && (Time.time - BDDemBlink > 0.6f) && !kthienqc)
        {
            AdmobVNTIS_Interstitial._showInterstitial();
            kthienqc = true;
        }
        // After a failure the blink repeats every frame, and once tgblink seconds have passed the
        // game-over canvas replaces the play and background canvases.
        if (KTBlink)
        {
            BlinkB(ButtonBiBlink, MauBiBlink);
            if (Time.time - BDDemBlink > tgblink)
            {
                CanGO.enabled = true;
                CanPlay.enabled = false;
                CanNen.enabled = false;
            }
        }
        // The alpha follows a sine of 40 radians per second, about 6.4 cycles per second, so the
        // text pulses.
        if (KTHighScore)
        {
            textnewbest.color = new Color(textnewbest.color.r, textnewbest.color.g, textnewbest.color.b, Mathf.Sin(Time.time * 40));
        }
        // After a finish there is no blink, but the game-over canvas still appears after the same
        // tgblink delay.
        if (KetThuc && !KTBlink)
        {
            if (Time.time - BDDemBlink > tgblink)
            {
                CanGO.enabled = true;
                CanPlay.enabled = false;
                CanNen.enabled = false;
            }
        }
        // Once more than 0.2 s has passed since the first tap of a two-tap row, any black tile
        // still in Button5 to Button8 ends the round, and that tile blinks red and black.
        if (KTPhim1 && !KetThuc)
        {
            if (Time.time - TGPhim1 > TGGiuaHaiPhim)
            {
                for (int i = 5; i < 9; i++)
                {
                    gox = GameObject.Find("Button" + i.ToString());
                    imx = gox.GetComponent<Image>();
                    if (imx.sprite == BlackS)
                    {
                        KTPhim1 = false;

                        ButtonBiBlink = "Button" + i.ToString();
                        MauBiBlink = BlackS;
                        BDDemBlink = Time.time;
                        KTBlink = true;

                        PlayFail();
                        KetThuc = true;
                        FailS.Play();
                    }
                }
            }
        }
        // CS is frozen once the round ends, so from then on CrScore keeps the final truncated
        // score.
        CrScore = (int)CS;
    }
    /// <summary>
    /// Maps one song character to one note source. Matching is case-sensitive, and any character
    /// not listed here plays nothing.
    /// </summary>
    private void PlayPiano(char C)
    {
        switch (C)
        {
            case '1': Au[0].Play(); break;
            case '!': Au[1].Play(); break;
            case '2': Au[2].Play(); break;
            case '@': Au[3].Play(); break;
            case '3': Au[4].Play(); break;
            case '4': Au[5].Play(); break;
            case '$': Au[6].Play(); break;
            case '5': Au[7].Play(); break;
            case '%': Au[8].Play(); break;
            case '6': Au[9].Play(); break;
            case '^': Au[10].Play(); break;
            case '7': Au[11].Play(); break;
            case '8': Au[12].Play(); break;
            case '*': Au[13].Play(); break;
            case '9': Au[14].Play(); break;
            case '(': Au[15].Play(); break;
            case '0': Au[16].Play(); break;

            case 'q': Au[17].Play(); break;
            case 'Q': Au[18].Play(); break;
            case 'w': Au[19].Play(); break;
            case 'W': Au[20].Play(); break;
            case 'e': Au[21].Play(); break;
            case 'E': Au[22].Play(); break;
            case 'r': Au[23].Play(); break;
            case 't': Au[24].Play(); break;
            case 'T': Au[25].Play(); break;
            case 'y': Au[26].Play(); break;
            case 'Y': Au[27].Play(); break;
            case 'u': Au[28].Play(); break;
            case 'i': Au[29].Play(); break;
            case 'I': Au[30].Play(); break;
            case 'o': Au[31].Play(); break;
            case 'O': Au[32].Play(); break;
            case 'p': Au[33].Play(); break;
            case 'P': Au[34].Play(); break;

            case 'a': Au[35].Play(); break;
            case 's': Au[36].Play(); break;
            case 'S': Au[37].Play(); break;
            case 'd': Au[38].Play(); break;
            case 'D': Au[39].Play(); break;
            case 'f': Au[40].Play(); break;
            case 'g': Au[41].Play(); break;
            case 'G': Au[42].Play(); break;
            case 'h': Au[43].Play(); break;
            case 'H': Au[44].Play(); break;
            case 'j': Au[45].Play(); break;
            case 'J': Au[46].Play(); break;
            case 'k': Au[47].Play(); break;
            case 'l': Au[48].Play(); break;
            case 'L': Au[49].Play(); break;

            case 'z': Au[50].Play(); break;
            case 'Z': Au[51].Play(); break;
            case 'x': Au[52].Play(); break;
            case 'c': Au[53].Play(); break;
            case 'C': Au[54].Play(); break;
            case 'v': Au[55].Play(); break;
            case 'V': Au[56].Play(); break;
            case 'b': Au[57].Play(); break;
            case 'B': Au[58].Play(); break;
            case 'n': Au[59].Play(); break;
            case 'M': Au[60].Play(); break;
        }
    }
    /// <summary>
    /// Undoes the Escape pause by restoring normal time and hiding the quit canvas.
    /// </summary>
    public void ResumeClick()
    {
        ClickS.Play();

        Time.timeScale = 1;
        CanQuit.enabled = false;
    }
    /// <summary>
    /// Opens the developer's page on the store through the system URL handler.
    /// </summary>
    public void MoreGameClick()
    {
        ClickS.Play();

        Application.OpenURL("https://play.google.com/store/apps/developer?id=zalvaZo+Games");
    }
    /// <summary>
    /// Resets timeScale first, because this can be pressed while the Escape pause has it at 0 and
    /// the new scene would otherwise start frozen.
    /// </summary>
    public void HomeClick()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("Menu");
    }
    /// <summary>
    /// Reloading the Play2 scene runs Awake again, so a replay counts as a new round.
    /// </summary>
    public void RePlayClick()
    {
        ClickS.Play();

        Time.timeScale = 1;
        SceneManager.LoadScene("Play2");
    }
    /// <summary>
    /// Application.Quit has no effect in the editor and closes the app in a player build.
    /// </summary>
    public void QuitClick()
    {
        Application.Quit();
    }
    /// <summary>
    /// Works only on Android, where AndroidJavaClass reaches the Java side. It builds a plain-text
    /// ACTION_SEND intent with the subject and body, wraps it in a chooser titled "Share Via" and
    /// starts it from Unity's current activity.
    /// </summary>
    IEnumerator ShareAndroidText()
    {
        yield return new WaitForEndOfFrame();

        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");

        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");

        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);

        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", jChooser);
    }
}
