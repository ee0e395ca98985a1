/*
 * Runs one round of a falling-tile piano game on a grid of twenty image buttons, Button1 to
 * Button20, taken as five rows of four, where each tile's sprite is its state: BlackS waits for a
 * tap, BlueS has been tapped and WhiteS is empty. Awake measures the grid and counts the play.
 * Start then resets the grid, seeds the first black tiles, picks a song from PlayerPrefs and has
 * Init build the number of taps each song step needs. Each ButtonNClick handler checks a tap
 * against the current step, and when a row is complete ChuyenMau plays that step's notes through
 * PlayPiano and moves to the next step. A wrong tap, a skipped tile or a late second tap sets
 * KetThuc and the blink fields, and Update turns that into saved scores and diamonds, a blinking
 * tile, an optional interstitial and the game-over canvas.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System;

/// <summary>
/// Needs at least 65 AudioSource components on its own GameObject, in the order the code indexes
/// them: 0 to 60 are the note sounds PlayPiano picks from, and 61 to 64 become the click, finish,
/// fail and high-score sounds in Start.
/// </summary>
public class Play1Script : MonoBehaviour {
	private int DoDaiMin=9999;
	/// <summary>
	/// Longest wait in seconds between the two taps of a row that needs two; once a first tap has
	/// waited longer than this, Update ends the round.
	/// </summary>
	private float TGGiuaHaiPhim=0.2f;
	/// <summary>
	/// Tile state is read back by comparing Image.sprite with these references, so BlackS, BlueS
	/// and WhiteS must be distinct assets; RedS and GreenS also colour the result image at the end
	/// of a round.
	/// </summary>
	public Sprite BlackS, WhiteS, TranS, BlueS, RedS, GreenS;
	private GameObject bti,btj;
	private GameObject ImageGO,TextGO,EasyGO,HardGO,ScoreGO;
	private Image imi,imj;
	private GameObject gox,gox1;
	private Image imx,imx1;
	public int BienChayMau=3;
	private AudioSource ClickS,FinishS,FailS,HSS;
	/// <summary>
	/// PlayerPrefs key of the best score for the current mode; Start switches it to HighScorePlay0
	/// in easy mode, and Update compares and saves against it.
	/// </summary>
	private string HIGHSCORE="HighScorePlay1";
	private Text textSong;
	/// <summary>
	/// Seconds the failure blink runs before the game-over canvas replaces the play canvas; Start
	/// sets 3 on every third play and 1 on the others.
	/// </summary>
	private int tgblink=1;
	private float TGChuyenMau=0;
	private Canvas CanGO, CanPlay, CanGuide,CanNen,CanQuit;
	private AudioSource[] Au;
	/// <summary>
	/// Set after the first tap of a row that needs two taps; Update fails the round if it is still
	/// set more than TGGiuaHaiPhim seconds after TGPhim1.
	/// </summary>
	private bool KTPhim1=false;
	private float TGPhim1=0;
	/// <summary>
	/// Once set, Update flashes the new-best text every frame until the scene is left.
	/// </summary>
	private bool KTHighScore=false;
	/// <summary>
	/// Subject and body of the text that ShareAndroidText hands to the Android share sheet.
	/// </summary>
	private string subject="Taylor Swift Endless Tiles";
	private string body="Taylor Swift Endless Tiles On GooglePlay: https://play.google.com/store/apps/details?id=qhpgames.taylorswiftendlesstiles or Apple Store: https://itunes.apple.com/app/idYOUR_APP_ID";
	/// <summary>
	/// Taps needed for each song step, filled by Init and indexed by BienChay: 1 or 2 in hard mode,
	/// always 1 in easy mode.
	/// </summary>
	public int[] MotHai;
	public int DoDaiBai;
	/// <summary>
	/// Index of the current song step; ChuyenMau advances it and wraps it to 0 after the last step,
	/// and Button6Click treats 0 as the moment to start the round.
	/// </summary>
	public int BienChay;
	private float DemBlink=0;
	/// <summary>
	/// Time the round ended; the blink length, the interstitial delay and the switch to the
	/// game-over canvas in Update are all measured from it.
	/// </summary>
	public float BDDemBlink=0;
	/// <summary>
	/// While KTBlink is set, Update calls BlinkB each frame to flash the button named by
	/// ButtonBiBlink between RedS and MauBiBlink.
	/// </summary>
	private bool KTBlink=false;
	public string ButtonBiBlink;
	public Sprite MauBiBlink;
	/// <summary>
	/// One point for each black tile tapped; at the end of the round the same amount is added to
	/// the stored diamonds.
	/// </summary>
	public int CrScore = 0;
	/// <summary>
	/// BatDau turns true on the first tap of Button6; KetThuc turns true once the round is lost,
	/// and every tap handler ignores taps after that.
	/// </summary>
	public bool BatDau= false;
	public bool KetThuc = false;
	public float TongTG=0;
	/// <summary>
	/// Public trigger for the reverse shift in Update; Update clears it again after the shift has
	/// run once.
	/// </summary>
	public bool KTChuyenNguoc=false;
	/// <summary>
	/// Column flags for the row being tapped: Kt5 to Kt8 stand for the first to fourth tile of any
	/// row, so Button1, 5, 9, 13 and 17 all set Kt5. ChuyenMau clears all four when a row is done.
	/// </summary>
	public bool Kt5=false, Kt6=false, Kt7=false, Kt8=false;
	/// <summary>
	/// Button20's y minus Button100's y, measured once in Awake.
	/// </summary>
	public float kcc=0;
	private Text textnewbest;
	private Vector3 Vt3Tam1,Vt3Tam;
	/// <summary>
	/// Row spacing, Button5's y minus Button1's y, measured in Awake before any button has moved;
	/// the reverse shift in Update moves every button by this amount.
	/// </summary>
	private float kc=0;
	private Text TextDM;
	private int SoBaiUnlock;
	/// <summary>
	/// Makes sure the interstitial is requested at most once per round.
	/// </summary>
	private bool kthienqc=false;
	/// <summary>
	/// Step array of the song picked in Start; Init, ChuyenMau and every tap handler read it
	/// through BienChay.
	/// </summary>
	private string[] BaiDuocChon;
	public int ktint;
	public bool KTDiChuyen;
	/// <summary>
	/// Public and scaled by screen height in Start; each failure path sets it to 0.
	/// </summary>
	public float Speed;
	/// <summary>
	/// Makes the end-of-round scoring in Update run only once, even though KetThuc stays true for
	/// every later frame.
	/// </summary>
	private bool KTSetKetThuc;
	/// <summary>
	/// Position of Button1 taken in Awake; the reverse shift puts the reset group back at this
	/// height.
	/// </summary>
	private Vector3 Vt3Day1;
	/// <summary>
	/// Title written to TextSong when this song is picked.
	/// </summary>
	private string TenBai1="SAFE AND SOUND";
	/// <summary>
	/// Each entry is one song step, played when its row is completed: each character picks a sound
	/// through PlayPiano, and an empty string is a silent step. In hard mode an entry of two or
	/// more characters needs two taps.
	/// </summary>
	private string[] Bai1 = new string[] {
		"6","","0","","ps","a","e","","3","","7r","","0uo","","r","","1y","u","5u","","9u","","y","","5e","r","9r","y","0","Q","y","o",
		"6","","0u","","ps","a","e","","3","","7r","","0uo","","r","","1u","","5","","9o","","u","","5yo","","y","o",
		"a","d","h","j","pk","","k","k","j","f","j","j","uah","","h","","G","a","d","d","tof","","f","f","of","","td","","wya","","9","0","Q","e","y","oa",
		"pk","","k","","j","f","j","","uah","","h","","G","a","d","f","to","","th","","o","","t","","wa","dh","r","","ya","","","pk","","k","","j","","fj","","uah","","a","","k","","ad","","tof","","f","","o","d","t","","wya","","9","0","Q","e","y","oa",
		"yk","","k","","yIj","","j","","roh","","h","","IpG","","","d","tof","","h","","j","","k","f","","","","","8","","w","","toh","","w","","ypj","","w","","yak","","w","","5dz","","9","w","e","r","w","","29pj","","ak","pj","","","oh","uf","8","","w","","toh","","w","","ypj","","w","","yak","","w","","5dz","","9","","r","","wak","9","29pj","","ak","pj","e","","yoh","uf","8","","w","","toh","","w","","ypj","","w","","yak","","w","","5dz","","9","w","e","r","w","5","$Qpj","","ak","pj","9","oh","eoh","","30of","","r","","u","","w","","29pG","","e","","y","","Q","","18uf","","oh","","pj","","ak","uf","","","",""
	};
	private string TenBai2="Shake It Off";
	/// <summary>
	/// Same step format as Bai1: one entry per row, one sound per character.
	/// </summary>
	private string[] Bai2 = new string[]{
		"d","a","p","o","6a","e","e","","e","","","e","e","","e","y","d","a","p","o","8a","t","t","","t","","","t","t","","t","","d","a","p","o","5a","wp","wo","","w","","u","w","wy","","w","","d","a","p","o","5a","wp","wo","","w","","u","w","wy","","wy","y","d","a","p","o","6a","e","e","","e","","","e","e","","e","y","d","a","p","o","8a","t","t","","t","","","t","t","y","ty","","d","a","p","o","5a","wp","wo","","w","","u","w","wy","","w","","d","a","p","o","5a","wp","wo","","w","","u","w","wy","","wa","","p","","o","","60p","","","60o","60u","","","60","60","","a","","p","","o","","8wp","","","8wo","8wu","","","8wu","8wp","","a","","p","","o","","59p","","","59","59o","","","59","59p","","a","","o","","u","o","59p","","p","a","p","o","","o","","","","u","o","60p","0","60a","","60o","","60u","0","60y","","60r","","60e","60w","w","w","15p","15p","15a","","15o","","15u","15","15y","","15r","","15e","15w","w","w","59p","59p","59p","59a","59o","","59u","59","59y","","59r","","59e","59w","","","59p","59a","59o","","59","","59p","59a","59o","","59d","f","59","59h","u","o","60p","60p","60p","a","60o","","60u","60","60y","","60r","","60e","60w","w","w","15p","15p","15p","a","15o","","15u","15","15y","","15r","","15e","15w","w","w","59p","59p","59p","a","59o","","59u","59","59y","","59r","","59e","59w","","","59p","59a","59o","","59","","59p","59a","59o","","59",""
	};
	private string TenBai3="Bad Blood";
	/// <summary>
	/// Same step format as Bai1; Start reaches it through BaiChon 3 or through a random pick when
	/// Buy3 is owned.
	/// </summary>
	private string[] Bai3 = new string[]{
		"h","h","h","8h","j","k","","wf","","","d","5a","","","","9","h","h","h","9h","j","k","","ef","","","d","0a","","","r","h","h","h","8h","j","k","","wf","","","d","5a","","","","9","h","h","h","9h","j","k","","ek","","","z","0k","","","","rz","","","","8h","j","k","","wf","","","d","5a","","","","9","","h","h","h","9h","j","k","","ef","","","d","0a","","","","r","h","h","h","8h","j","k","","wf","","","d","5a","","","","9","h","h","h","9h","j","k","","ek","","","z","0k","","","","rz","","","","8o","","","","wu","","","","5o","o","a","","9a","","","","9I","","I","","eI","","I","I","0o","","o","o","rI","","u","","8o","","","","wu","","","","5o","o","a","","9a","","","","9I","","I","I","eI","","I","","0o","o","o","","rI","","u","","8o","","","","wu","","","","5o","o","a","","9a","","","","9I","","I","","eI","","I","","0o","o","o","","rI","","u","","8o","","","","wu","","","","5o","o","a","","9a","","","I","9I","I","I","I","eI","","I","","0","","o","","ru","","","","8","","","o","","w","","","","5d","","","a","9","","p","","9","","o","","e","","","","0d","","a","a","r","p","p","","8","","o","","w","","","","5d","","","a","9","","p","","9","","","","e","","","","0","","",""
	};
	private string TenBai4="You Belong With Me";
	/// <summary>
	/// Same step format as Bai1; many entries here have two or more characters, so in hard mode
	/// most of its steps need two taps.
	/// </summary>
	private string[] Bai4 = new string[]{
		"QGJ","Q","QIL","QJ","QGL","Q","QIJ","QGk","r","rJ","rak","rJ","rk","rJ","raH","rG","QGJ","Q","QIL","QJ","QGL","Q","QIJ","QGk","rk","rJ","rak","rJ","rk","rJ","raH","rG","QL","Q","QIJ","QJ","QH","Q","QIG","QH","QL","Q","QIJ","Q","QH","QJ","QI","QH","*","*L","*TL","*","*J","*J","*TH","*H","*L","*J","*T","*H","*","*J","*T","*H","%","%","%Wk","%","%J","%G","%W","%","%H","%J","%W","%J","%","%H","%WG","%","7H","7","7r","7","7J","7","7r","7","7","7","T","7","Y","7","I","","QL","Q","QIJ","QJ","QH","Q","QIG","QH","QL","Q","QIJ","Q","QH","QJ","QI","QH","*","*H","*TL","*L","*J","*J","*TH","*","*L","*L","*TJ","*","*H","*J","*T","*H","%","%","%Wk","%","%J","%G","%W","%","%H","%J","%W","%J","%","%H","%WG","%","7H","7","7r","7","7J","7","7r","7","7","7","T","7","Y","7","I","","WZ","W","WOC","W","WV","W","WOC","W","rZ","r","raC","r","rV","r","raC","r","QL","Q","QIC","Q","QC","QV","QIC","Q","TV","T","TSV","TB","TV","T","TSC","T","WZ","WC","WOC","WZ","WC","W","WOZ","WL","rZ","rC","raZ","rC","r","rC","raC","rZ","*WT","JB","JB","HV","","GC","HV","JB","*WT","JB","JB","","HV","GC","HV","GC","QLB","Q","QIV","QB","Q","Q","QVI","QB","Q","QV","QIB","QB","QV","Q","QIC","Q","*LB","*","*TV","*B","*","*","*TV","*B","*","*V","*B","*B","*V","*","*TC","*","%Zn","%","%W","%B","%","%","%WZk","%","%kZ","%","%WC","%Z","%C","%","%Wk","%","7QrZn","","","","B","","","","Gk","","7Qr","","k","k","k","","J",""
	};
	private string TenBai5="Love Story";
	/// <summary>
	/// Same step format as Bai1.
	/// </summary>
	private string[] Bai5 = new string[]{
		"yI","p","f","d","f","d","p","d","eyI","p","f","d","f","yd","p","d","60TI","p","f","d","f","d","p","d","eI","p","f","d","f","ed","p","d","7QrI","p","f","d","f","d","p","d","ryI","p","d","f","G","ir","G","7d","5^9Pdh","G","f","d","wPG","f","d","s","wd","es","EP","yo","59Eyo","I","u","y","2QeT","6y","9","Qy","","","","y","eT","y","","9u","","y","6","y","5eT","9y","w","ry","","","9","y","5eT","9y","w","eu","r","y","Z","y","Qr","$","7","*","9","*","9","Q","r","","d","d","d","S","a","p","5p","9p","wa","9","e","9","r","9","6","0","epS","0","rad","0","TSf","ed","2IpS","6pd","9d","0d","Qpd","9","e","d","eyS","d","","yIf","","d","9","dp","5pS","9d","wd","ed","road","e","y","d","opS","yd","w","pf","w","9pd","5pS","9pd","7yIa","9","Q","r","Q","9","Q","r","ydGk","r","QGz","9Gz","rGz","QL","9k","7j","5pdj","5j","9k","w","r","w","ry","w","6euoS","*","0","e","T","e","ud","e","5oS","9d","wod","9","eod","9","r","9d","6pS","0ad","e","0Sf","r","0d","Td","0d","7Iad","Qd","rf","Q","Td","Qd","yIad","Qd","$pSj","*h","e","QpSG","I","TG","epSG","QG","3oaG","7G","0G","wG","r","wd","0","7oaf","$","*","QIpf","eIpf","T","ed","Q","*oah","5w","9G","w","r","y","o","a","d","eup","","G","G","","d","6","","29Ipd","6Ipd","9oh","Q","eIG","Q","eyuf","9","2yIpd","6f","9uof","Qyd","QeIpG","9yd","eyIpf","9","6upd","*","0of","*","epG","0","*of","6","6opd","0f","ef","0d","rG","0d","Tf","0","7Iad","Q","rf","yd","IG","u","yf","r","7Ipd","Q","rIf","Qpd","7pG","Q","6pf","Q","5oPd","9d","wf","e","EPdG","w","yG","o","eupjLC","x","LC","","6","C","","z",""
	};
	private string TenBai6="New Romantics";
	/// <summary>
	/// Same step format as Bai1.
	/// </summary>
	private string[] Bai6 = new string[]{
		"i","^9wo","","p","o","^9w","","","i","^9qo","i","o","p","^9qo","i","i","","i","8qeo","","p","o","8qe","","","80wo","i","o","p","80wo","i","","i","^9ws","","p","o","^9w","","","i","^9qo","i","o","p","^9qo","i","","8qeo","i","","80w","","","","","i","^9wo","","p","o","^9w","","","i","^9qo","i","o","p","^9qo","i","","i","8qeo","","p","o","8qeo","o","o","i","80wo","i","o","p","80wo","i","o","p","80wo","i","","i","^9ws","","p","o","^9w","","","y","^9qo","i","o","p","^9qo","i","y","y","8qeo","i","o","p","8qeo","i","","80w","i","o","i","o","p","","s","^9w","","^9w","","^9w","s","s","s","^9qs","p","p","o","^9qo","","p","","8qe","","","","8qe","","s","s","80ws","p","p","o","80wo","i","i","u","^9wy","","","","^9w","y","s","s","^9qs","p","p","o","^9qo","","p","","8qe","","","","8qe","y","s","s","80ws","p","p","o","80wo","i","i","u","^9wy","","i","i","^9wi","y","p","o","^9q","","i","i","^9qi","y","o","","8qe","i","i","i","8qei","y","p","o","80w","o","o","o","80wo","","o","","^9w","i","i","i","^9wi","y","p","o","^9q","i","i","i","^9qi","y","o","","8qe","","i","i","8qei","y","p","o","80w","i","o","","80wo","o","i","p","^9w","y","i","","y","","","^9q","","","",""
	};
	private string TenBai7="Wildest Dreams";
	/// <summary>
	/// Same step format as Bai1.
	/// </summary>
	private string[] Bai7 = new string[]{
		"O","O","","*O","","","O","P","O","P","","qP","s","","","P","s","s","i","(i","Y","","O","P","s","s","O","(i","Y","","","O","O","","*O","O","O","","P","","O","P","qs","","","P","s","s","i","(","i","Y","","","Y","O(","P","P","O","s","","O","O","*i","i","i","","s","","","i","qi","i","i","","s","","(","i","i","","s","","O","O","(P","P","P","s","P","O","i","","*i","i","i","i","s","","","qi","i","i","","s","","","O","(P","","","s","P","O","","","(i","Y","","","","","%O","P","","O","(P","","O","P","@","","","^P","s","P","O","^P","","i","","qP","s","P","O","!P","","i","","%O","","","%O","P","","O","(P","","O","P","@","","","^P","s","P","O","^P","","i","","qP","s","P","O","!P","","i","","%O","","","%O","","","(","","Y","s","@","","P","","^P","","D","","^","","O","","qi","","","!O","O","O","O","%P","","P","","%O","","","(","","Y","s","@","","P","","^P","","D","","^","","O","","qi","","","!","","","%","","","!i","","","",""
	};
	private string TenBai8="Style";
	/// <summary>
	/// Same step format as Bai1.
	/// </summary>
	private string[] Bai8 = new string[]{
		"7af","","yG","aG","Qy","","yG","","QyC","","yG","y","7C","r","rG","r","7C","","yG","a","Qyf","aG","r","raG","7","raf","","raf","Qr","rad","r","r","5af","","yG","aG","wy","","yG","","wyC","","yG","y","5C","r","rG","r","5C","","yG","","wy","","rG","r","5C","r","G","r","9wC","r","rG","r","7af","","yG","aG","Qy","","yG","","QyC","","yG","y","7C","r","rG","r","7C","","yG","a","Qyf","aG","r","raG","7","raf","","raf","Qr","rad","r","r","5af","","yG","aG","wy","","yG","","wyC","","yG","y","5C","r","rG","r","5C","","yG","","wyC","","rG","r","5C","r","G","r","9wC","r","rd","r","7dj","","yj","dG","Qy","","yaf","","Qy","","yaj","y","7","r","r","rG","7aj","ah","y","ah","Qy","aG","r","raG","7","raf","","raf","Qr","rad","r","r","5af","","yG","aG","wy","","yG","","wyC","","yG","y","5C","r","rG","r","5af","","yG","aG","yw","","rG","r","5C","r","G","r","9wC","r","rG","r","30wry","","y","","y","a","yd","d","yd","d","yd","ya","f","r","ra","ra","$QeTu","","y","","y","a","rd","rd","d","rd","d","ra","f","r","ra","ra","5wryI","","y","","yd","d","yd","a","yd","","ya","yd","","ra","r","rd","","a","u","I","p","","p","I","p","a","G","","f","","d","","2Tpf","9","9","9","QeIpf","9","9","9","2Ipf","9","9","9","QeIpf","9","9","92Ipf","9","9pG","9","Qepf","9","9odGj","9","2","9","9pG","9","pf","6d","6a","e","5oaf","w","w","w","ryoaf","w","w","w","5oaf","w","w","w","ryoaf","w","w","w","5oaf","w","woaG","wof","ry","w","wadj","w","5","w","wadG","w","paf","6d","6a","e","Iaf","7","7","7","9QIaf","7","7","7","Iaf","7","7","7","9QIaf","7","7Iad","7","Iaf","7","7af","7","9Qaf","7","7afj","7","","7","7aG","7","af","6d","6a","e","5oaf","w","w","woaf","ry","w","woaf","w","5","w","woaG","w","roayf","wd","wa","w","5oaf","w","w","woaf","ry","w","woaf","w","5","w","w","w","","6","6","e"
	};
	private string TenBai9="Blank Space";
	/// <summary>
	/// Same step format as Bai1; reached through BaiChon 9 or Buy9.
	/// </summary>
	private string[] Bai9 = new string[]{
		"l","","","q","","g","","","q","","","j","","","q","","g","","","q","","48q","","4","qi","i","4","","i","i","","qi","i","","4i","","4","qo","p","e","p","","o","","i","wo","i","o","","269i","y","","2","9i","i","2","","i","i","","9i","i","","2i","","2","9o","p","2","p","","2o","o","9","i","","","^qE","","i","^","Ei","","^","","t","t","^p","","Ep","","","^E","","i","^","Ei","","^","","t","t","^p","","Ep","","","8wE","","i","8","ti","","8","","t","","8p","","tp","","","8wo","","","8","t","","8o","","","8","","t","","","4","qo","p","e","p","","o","o","i","wo","","o","","269y","","","2","9i","i","2","","i","i","","9i","i","","2i","","","2","9o","p","2","p","","o","2","o","9","i","o","","^qE","","i","^","Ei","","^","","t","","^p","","Ep","","E","^E","i","i","^","Ei","","^","t","t","","^p","","Ep","","","8wE","","i","8i","t","","8i","","t","","8p","","tp","","","8wt","t","t","t","t","","t","","t","","t","t","i","","t","","48q","","i","4i","qi","i","4i","i","o","","p","","q","","","48q","","i","4i","qi","i","ei","","p","","u","","wu","","y","","269","","i","2i","9i","i","2i","i","o","","p","","9","","","269","","i","2i","9i","","2i","","p","","2u","","9u","","y","","^qE","","s","^s","Es","","^P","","p","","^P","","Ep","","o","","^qE","","o","^o","Eo","","^o","","P","","^p","","Ep","","o","","8wt","","s","8s","ts","","8P","","p","","8P","","tp","","o","","8wt","","P","8","tP","","8","","iP","","8","","tiP","","is","","48q","","i","4i","qi","i","4i","i","o","","p","","q","","","48q","","i","4i","qi","i","ei","","p","","u","","wu","","y","","269","","i","2i","9i","i","2i","i","o","","p","","9","","","269","","i","2i","9i","","2i","","p","","2u","","9u","","y","^qE","","s","^s","Es","","^P","","p","","^P","","Ep","","o","","^qE","","o","^o","Eo","","^o","","P","","^p","","Ep","","o","","8wt","","","8i","to","","8o","i","o","","8","","to","","","8wt","i","","y","","","","i","p","","i","","i",""
	};
	/// <summary>
	/// First of the four consecutive button numbers that the reverse shift resets to white at
	/// Button1's height; 1 means Button1 to Button4.
	/// </summary>
	public int NhomBi = 1;

	/// <summary>
	/// Plays the click and starts the share coroutine, which waits for the end of the frame before
	/// building the Android intent.
	/// </summary>
	public void ShareClick() {
		ClickS.Play();
		StartCoroutine(ShareAndroidText());
	}
	/// <summary>
	/// Plays the click, then opens the game's store page through a market: URL.
	/// </summary>
	public void RateClick(){
		ClickS.Play ();
		Application.OpenURL("market://details?id=qhpgames.taylorswiftendlesstiles");
	}
	public void TopClick () {
		ClickS.Play ();
		// Marks that the player has asked for the leaderboards at least once, which lets Awake
		// sign in automatically on later plays.
		if (PlayerPrefs.GetInt ("PlayGame") == 0) {
			PlayerPrefs.SetInt ("PlayGame", 1);
		}
		// Without a stored sign-in, activates the Google Play Games platform and asks the player
		// to sign in; only a successful callback stores DaLogin.
		if (PlayerPrefs.GetInt ("DaLogin") == 0) {
			GooglePlayGames.PlayGamesPlatform.Activate ();
			Social.localUser.Authenticate ((bool success) => {
				if (success) {
					// Đăng nhập thành công 
					PlayerPrefs.SetInt ("DaLogin", 1);
				}
			});
		}
		// Authenticate answers through its callback, so if that has not run yet this check still
		// reads 0 and the reports and leaderboard wait for a later tap.
		if (PlayerPrefs.GetInt ("DaLogin") == 1) {
			// Reports the stored best of each of the four modes to its own leaderboard, ignoring
			// the results, then opens the leaderboard screen.
			Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay0"), "LEADERBOARD_ID_1", (bool success) => {});
			Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay1"), "LEADERBOARD_ID_2", (bool success) => {});
			Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay2"), "LEADERBOARD_ID_3", (bool success) => {});
			Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay3"), "LEADERBOARD_ID_4", (bool success) => {});
			Social.ShowLeaderboardUI ();
		}
	}

	/// <summary>
	/// Runs after Awake, so SoLanPlay already includes this play when the every-third-play checks
	/// below read it.
	/// </summary>
	void Start () {
		// Shows the banner with AdmobVNTIS as soon as the round scene starts.
		AdmobVNTIS._showBanner ();
		kthienqc = false;
		// For example plays 3, 6 and 9 get a 3-second blink, and they are also the plays on which
		// Update requests the interstitial.
		if (PlayerPrefs.GetInt ("SoLanPlay") % 3 == 0) {
			tgblink = 3;
		} else {
			tgblink = 1;
		}
		// Speed scales with screen height: a 1920-pixel-tall screen gets 1400 in easy mode and
		// 1300 in hard mode, and a 960-pixel screen gets half of that.
		if (PlayerPrefs.GetInt ("EasyMode") == 1) {
			Speed = 1400f*(Screen.height)/1920f;
		} else {
			Speed = 1300f*(Screen.height)/1920f;
		}
		BienChay = 0;
		BienChayMau = 3;
		// Clears all twenty tiles to WhiteS before the opening black tiles are placed.
		for (int i = 1; i <= 4*5; i++) {
			gox = GameObject.Find ("Button" + i.ToString ());
			imx = gox.GetComponent<Image> ();
			imx.sprite = WhiteS;
		}
		// Achievements are checked only while signed in. Each flag is stored once its report
		// succeeds, so each achievement is reported until it has been sent once.
		if (PlayerPrefs.GetInt ("DaLogin") == 1) {
			if (PlayerPrefs.GetInt ("Un1") == 0 && PlayerPrefs.GetInt ("SoLanPlay") > 10) {
				Social.ReportProgress ("ACHIEVEMENT_ID_1", 100, (bool success) => { if (success) { PlayerPrefs.SetInt ("Un1", 1); } });
			}
			if (PlayerPrefs.GetInt ("Un2") == 0 && PlayerPrefs.GetInt ("SoLanPlay") > 20) {
				Social.ReportProgress ("ACHIEVEMENT_ID_2", 100, (bool success) => { if (success) { PlayerPrefs.SetInt ("Un2", 1); } });
			}
			if (PlayerPrefs.GetInt ("Un3") == 0 && PlayerPrefs.GetInt ("SoLanPlay") > 50) {
				Social.ReportProgress ("ACHIEVEMENT_ID_3", 100, (bool success) => { if (success) { PlayerPrefs.SetInt ("Un3", 1); } });
			}
			if (PlayerPrefs.GetInt ("Un4") == 0 && PlayerPrefs.GetInt ("SoLanPlay") > 100) {
				Social.ReportProgress ("ACHIEVEMENT_ID_4", 100, (bool success) => { if (success) { PlayerPrefs.SetInt ("Un4", 1); } });
			}
			if (PlayerPrefs.GetInt ("Un5") == 0 && PlayerPrefs.GetInt ("SoLanPlay") > 200) {
				Social.ReportProgress ("ACHIEVEMENT_ID_5", 100, (bool success) => { if (success) { PlayerPrefs.SetInt ("Un5", 1); } });
			}
			if (PlayerPrefs.GetInt ("Un6") == 0 && PlayerPrefs.GetInt ("SoLanPlay") > 300) {
				Social.ReportProgress ("ACHIEVEMENT_ID_6", 100, (bool success) => { if (success) { PlayerPrefs.SetInt ("Un6", 1); } });
			}
			if (PlayerPrefs.GetInt ("Un7") == 0 && PlayerPrefs.GetInt ("SoLanPlay") > 500) {
				Social.ReportProgress ("ACHIEVEMENT_ID_7", 100, (bool success) => { if (success) { PlayerPrefs.SetInt ("Un7", 1); } });
			}
			if (PlayerPrefs.GetInt ("Un8") == 0 && (PlayerPrefs.GetInt ("HighScorePlay0") > 300 || PlayerPrefs.GetInt ("HighScorePlay1") > 300)) {
				Social.ReportProgress ("ACHIEVEMENT_ID_8", 100, (bool success) => { if (success) { PlayerPrefs.SetInt ("Un8", 1); } });
			}
			if (PlayerPrefs.GetInt ("Un9") == 0 && (PlayerPrefs.GetInt ("HighScorePlay0") > 600 || PlayerPrefs.GetInt ("HighScorePlay1") > 600)) {
				Social.ReportProgress ("ACHIEVEMENT_ID_9", 100, (bool success) => { if (success) { PlayerPrefs.SetInt ("Un9", 1); } });
			}
			// These two checks use less-than, so either stored score being below the threshold
			// meets them, and GetInt reads a missing key as 0.
			if (PlayerPrefs.GetInt ("Un10") == 0 && (PlayerPrefs.GetInt ("HighScorePlay2") < 300 || PlayerPrefs.GetInt ("HighScorePlay3") < 300)) {
				Social.ReportProgress ("ACHIEVEMENT_ID_10", 100, (bool success) => { if (success) { PlayerPrefs.SetInt ("Un10", 1); } });
			}
			if (PlayerPrefs.GetInt ("Un11") == 0 && (PlayerPrefs.GetInt ("HighScorePlay2") < 200 || PlayerPrefs.GetInt ("HighScorePlay3") < 200)) {
				Social.ReportProgress ("ACHIEVEMENT_ID_11", 100, (bool success) => { if (success) { PlayerPrefs.SetInt ("Un11", 1); } });
			}
		}

		// Starts with the play, guide and background canvases shown and the game-over and quit
		// canvases hidden; Update swaps them when the round ends.
		CanGO=GameObject.Find ("CanvasGO").GetComponent<Canvas> ();
		CanGO.enabled=false;

		CanPlay=GameObject.Find ("CanvasPlay").GetComponent<Canvas> ();
		CanPlay.enabled=true;

		CanGuide=GameObject.Find ("CanvasGuide").GetComponent<Canvas> ();
		CanGuide.enabled = true;

		CanNen=GameObject.Find ("CanvasNen").GetComponent<Canvas> ();
		CanNen.enabled = true;

		CanQuit=GameObject.Find ("CanvasQuit").GetComponent<Canvas> ();
		CanQuit.enabled = false;

		// Shows the stored diamond count now; Update refreshes it after adding this round's score.
		textSong = GameObject.Find ("TextSong").GetComponent<Text> ();
		TextDM = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
		TextDM.text = (PlayerPrefs.GetInt ("Diamonds")).ToString();
		ImageGO = GameObject.Find ("ImageGO");
		TextGO = GameObject.Find ("TextGO");
		EasyGO = GameObject.Find ("EasyGO");
		HardGO = GameObject.Find ("HardGO");
		ScoreGO = GameObject.Find ("ScoreGO");
		Image im = ImageGO.GetComponent<Image> ();
		im.sprite = RedS;
		Text te = GameObject.Find ("TextMode").GetComponent<Text> ();
		// EasyMode 0 means hard mode, scored under HighScorePlay1; any other value reads as easy
		// mode, scored under HighScorePlay0.
		if (PlayerPrefs.GetInt ("EasyMode") == 0) {
			te.text = "Tiles Hard";
			HIGHSCORE="HighScorePlay1";
		} else {
			HIGHSCORE="HighScorePlay0";
			te.text = "Tiles Easy";
		}
		te = EasyGO.GetComponent<Text> ();
		te.text="BEST SCORE: "+PlayerPrefs.GetInt (HIGHSCORE).ToString();
		te = ScoreGO.GetComponent<Text> ();
		te.text = "";
		// Au is fetched here, before Init and before any tap can reach PlayPiano or PlayFail,
		// which index into it.
		Au=GetComponents<AudioSource>();

		// Button6, in the second row, is always the first black tile, and Button6Click is the
		// handler that starts the round while BienChay is 0.
		int n = 6;
		gox = GameObject.Find ("Button" + n.ToString ());
		imx = gox.GetComponent<Image> ();
		imx.sprite = BlackS;

		// The integer Random.Range leaves out its upper bound, so this picks one of Buttons 9 to
		// 12 (row 3); the next two picks do the same for rows 4 and 5, and row 1 stays white.
		n = UnityEngine.Random.Range(9,13);
		gox = GameObject.Find ("Button" + n.ToString ());
		imx = gox.GetComponent<Image> ();
		imx.sprite = BlackS;

		n = UnityEngine.Random.Range(13,17);
		gox = GameObject.Find ("Button" + n.ToString ());
		imx = gox.GetComponent<Image> ();
		imx.sprite = BlackS;

		n = UnityEngine.Random.Range(17,21);
		gox = GameObject.Find ("Button" + n.ToString ());
		imx = gox.GetComponent<Image> ();
		imx.sprite = BlackS;

		// BaiChon 0 picks at random among the songs whose Buy flag is 1.
		if (PlayerPrefs.GetInt ("BaiChon") == 0) {
			SoBaiUnlock = 0;
			for (int j = 1; j < 10; j++) {
				if (PlayerPrefs.GetInt ("Buy" + j.ToString ()) == 1) {
					SoBaiUnlock++;
				}
			}
			// k is a position among the owned songs, from 1 to SoBaiUnlock; with only Buy2 and
			// Buy5 set, SoBaiUnlock is 2, and k = 2 is reached when the second loop counts song 5,
			// so song 5 is chosen.
			int k = UnityEngine.Random.Range (1, SoBaiUnlock + 1);
			int l = 0;
			for (int j = 1; j < 10; j++) {
				if (PlayerPrefs.GetInt ("Buy" + j.ToString ()) == 1) {
					l++;
					if (l == k) {
						switch (j) {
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

		} else if (PlayerPrefs.GetInt ("BaiChon") == 1) {
			// BaiChon 1 to 9 picks that song directly; a value outside 0 to 9 matches no branch,
			// and Init needs BaiDuocChon set.
			BaiDuocChon = Bai1;
			textSong.text = TenBai1;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 2) {
			BaiDuocChon = Bai2;
			textSong.text = TenBai2;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 3) {
			BaiDuocChon = Bai3;
			textSong.text = TenBai3;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 4) {
			BaiDuocChon = Bai4;
			textSong.text = TenBai4;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 5) {
			BaiDuocChon = Bai5;
			textSong.text = TenBai5;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 6) {
			BaiDuocChon = Bai6;
			textSong.text = TenBai6;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 7) {
			BaiDuocChon = Bai7;
			textSong.text = TenBai7;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 8) {
			BaiDuocChon = Bai8;
			textSong.text = TenBai8;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 9) {
			BaiDuocChon = Bai9;
			textSong.text = TenBai9;
		}
		// Must follow the song choice, since Init sizes MotHai from the chosen array.
		Init(BaiDuocChon);

		// Indices 61 to 64 sit above the 0 to 60 range used for notes, so the effect sounds never
		// overlap a note source.
		ClickS=Au[61];
		FinishS=Au[62];
		FailS=Au[63];
		HSS=Au[64];
	}

	/// <summary>
	/// Unity calls Awake before Start, so the measurements, the sign-in request and the play count
	/// below are ready before Start reads them.
	/// </summary>
	void Awake(){
		gox1 = GameObject.Find ("Button100");
		gox = GameObject.Find ("Button20");
		// Measured from the scene layout before any tile has moved.
		kcc = gox.transform.position.y - gox1.transform.position.y;
		gox1=GameObject.Find("Button1");
		Vt3Day1 = gox1.transform.position;
		gox = GameObject.Find ("Button5");
		// Taken before Update can shift buttons, so it is the spacing of the untouched layout.
		kc = gox.transform.position.y - gox1.transform.position.y;
		if(DoDaiMin>Bai1.Length){
			DoDaiMin=Bai1.Length;
		}
		if(DoDaiMin>Bai2.Length){
			DoDaiMin=Bai2.Length;
		}
		if(DoDaiMin>Bai3.Length){
			DoDaiMin=Bai3.Length;
		}
		if(DoDaiMin>Bai4.Length){
			DoDaiMin=Bai4.Length;
		}
		if(DoDaiMin>Bai5.Length){
			DoDaiMin=Bai5.Length;
		}
		if(DoDaiMin>Bai6.Length){
			DoDaiMin=Bai6.Length;
		}
		if(DoDaiMin>Bai7.Length){
			DoDaiMin=Bai7.Length;
		}
		// Keeps the screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Signs in automatically only if the player has pressed the leaderboard button before and
		// no sign-in has been stored yet.
		if (PlayerPrefs.GetInt ("PlayGame") == 1 && PlayerPrefs.GetInt ("DaLogin") == 0) {
			GooglePlayGames.PlayGamesPlatform.Activate ();
			Social.localUser.Authenticate ((bool success) => {
				if (success) {
					// Đăng nhập thành công 
					PlayerPrefs.SetInt ("DaLogin", 1);
				}
			});
		}
		// Counts every entry into this scene, replays included; Start and Update use it for the
		// blink length, the interstitial and the play-count achievements.
		PlayerPrefs.SetInt ("SoLanPlay", PlayerPrefs.GetInt ("SoLanPlay") + 1);
	}

	/// <summary>
	/// Builds MotHai from the song: in hard mode a step string of two or more characters needs two
	/// taps and a shorter one needs one, so "0uo" gives 2 while "" or "6" gives 1; easy mode needs
	/// one tap for each step.
	/// </summary>
	private void Init(string[] bdc){
		DoDaiBai=bdc.Length;
		MotHai = new int[DoDaiBai];
		if (PlayerPrefs.GetInt ("EasyMode") == 0) {
			for (int i = 0; i < DoDaiBai; i++) {
				if (bdc [i].Length < 2) {
					MotHai [i] = 1;
				} else {
					MotHai [i] = 2;
				}
			}
			// The first four steps always need one tap, matching the single black tile Start seeds
			// in each of rows 2 to 5; hard mode therefore needs a song of at least four steps.
			MotHai[0]=1;
			MotHai[1]=1;
			MotHai[2]=1;
			MotHai[3]=1;
		} else {
			for (int i = 0; i < DoDaiBai; i++) {
				MotHai [i] = 1;
			}
		}
	}

	/// <summary>
	/// Handles the first tile of row 2 (Buttons 5 to 8). A black tile turns blue, scores and sets
	/// Kt5. j counts this tap plus the other flagged columns: when it equals MotHai[BienChay] the
	/// row is done and ChuyenMau runs, otherwise the second-tap timer starts. Any other sprite,
	/// including a tile already turned blue, ends the round and blinks the tile white.
	/// </summary>
	public void Button5Click(){
		gox = GameObject.Find ("Button5");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt5 = true;
				CrScore++;
				int j = 1;
				if(Kt6){j++;}
				if(Kt7){j++;}
				if(Kt8){j++;}
				if ( j == MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				}
				else{
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button5";
				PlayFail ();
				KTBlink=true;
			}
		}
		// Runs even before the round has started: a black tile in any other row lying lower than
		// the tapped one counts as skipped, so the round ends and that tile blinks black.
		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 5 && i != 6 && i != 7 && i != 8) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();

					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}

					}
				}
			}
		}
	}

	/// <summary>
	/// Same checks as Button5Click for the second tile of row 2, flagging Kt6; it is also the only
	/// handler that can start the round.
	/// </summary>
	public void Button6Click(){
		gox = GameObject.Find ("Button6");
		imx = gox.GetComponent<Image> ();

		// BienChay is 0 before the first completed row and again after the song wraps; BatDau is
		// then already true, so that time only the guide canvas is hidden again.
		if (BienChay == 0) {
			BatDau = true;
			CanGuide.enabled=false;
		}
		if (BatDau && !KetThuc) {

			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt6 = true;
				CrScore++;
				int j = 1;
				if(Kt5){j++;}
				if(Kt7){j++;}
				if(Kt8){j++;}
				if ( j== MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button6";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 5 && i != 6 && i != 7 && i != 8) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}

					}
				}
			}
		}
	}

	/// <summary>
	/// Same as Button5Click for the third tile of row 2, flagging Kt7.
	/// </summary>
	public void Button7Click(){
		gox = GameObject.Find ("Button7");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt7 = true;
				CrScore++;
				int j = 1;
				if(Kt5){j++;}
				if(Kt6){j++;}
				if(Kt8){j++;}
				if ( j== MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button7";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 5 && i != 6 && i != 7 && i != 8) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}

					}
				}
			}
		}
	}

	/// <summary>
	/// Same as Button5Click for the fourth tile of row 2, flagging Kt8.
	/// </summary>
	public void Button8Click(){
		gox = GameObject.Find ("Button8");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt8 = true;
				CrScore++;
				int j = 1;
				if(Kt5){j++;}
				if(Kt7){j++;}
				if(Kt6){j++;}
				if ( j==MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button8";
				PlayFail ();
				KTBlink=true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 5 && i != 6 && i != 7 && i != 8) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}

					}
				}
			}
		}
	}

	/// <summary>
	/// Handles the first tile of row 1 (Buttons 1 to 4) in the same way as Button5Click, flagging
	/// Kt5; the skip check looks at every row except row 1.
	/// </summary>
	public void Button1Click(){
		gox = GameObject.Find ("Button1");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt5 = true;
				CrScore++;
				int j = 1;
				if(Kt6){j++;}
				if(Kt7){j++;}
				if(Kt8){j++;}
				if ( j == MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button1";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 1 && i != 2 && i != 3 && i != 4) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						// The !KetThuc test stops the scan after the first skipped tile ends the
						// round, so ButtonBiBlink names the lowest-numbered one found.
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}

					}
				}
			}
		}
	}

	/// <summary>
	/// Same as Button1Click for the second tile of row 1, flagging Kt6.
	/// </summary>
	public void Button2Click(){
		gox = GameObject.Find ("Button2");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt6 = true;
				CrScore++;
				int j = 1;
				if(Kt5){j++;}
				if(Kt7){j++;}
				if(Kt8){j++;}
				if ( j == MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button2";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 1 && i != 2 && i != 3 && i != 4) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}

					}
				}
			}
		}
	}

	/// <summary>
	/// Same as Button1Click for the third tile of row 1, flagging Kt7.
	/// </summary>
	public void Button3Click(){
		gox = GameObject.Find ("Button3");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt7 = true;
				CrScore++;
				int j = 1;
				if(Kt5){j++;}
				if(Kt6){j++;}
				if(Kt8){j++;}
				if ( j== MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button3";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 1 && i != 2 && i != 3 && i != 4) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}

					}
				}
			}
		}
	}

	/// <summary>
	/// Same as Button1Click for the fourth tile of row 1, flagging Kt8.
	/// </summary>
	public void Button4Click(){
		gox = GameObject.Find ("Button4");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt8 = true;
				CrScore++;
				int j = 1;
				if(Kt5){j++;}
				if(Kt7){j++;}
				if(Kt6){j++;}
				if ( j== MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button4";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 1 && i != 2 && i != 3 && i != 4) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}

					}
				}
			}
		}
	}

	/// <summary>
	/// Handles the first tile of row 3 (Buttons 9 to 12), flagging Kt5; the skip check leaves out
	/// row 3 and, like row 1, reports only the first skipped tile.
	/// </summary>
	public void Button9Click(){
		gox = GameObject.Find ("Button9");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt5 = true;
				CrScore++;
				int j = 1;
				if(Kt6){j++;}
				if(Kt7){j++;}
				if(Kt8){j++;}
				if ( j== MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button9";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 9 && i != 10 && i != 11 && i != 12) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();

					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same as Button9Click for the second tile of row 3, flagging Kt6.
	/// </summary>
	public void Button10Click(){
		gox = GameObject.Find ("Button10");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt6 = true;
				CrScore++;
				int j = 1;
				if(Kt5){j++;}
				if(Kt7){j++;}
				if(Kt8){j++;}
				if ( j== MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button10";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 9 && i != 10 && i != 11 && i != 12) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}

					}
				}
			}
		}
	}

	/// <summary>
	/// Same as Button9Click for the third tile of row 3, flagging Kt7.
	/// </summary>
	public void Button11Click(){
		gox = GameObject.Find ("Button11");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt7 = true;
				CrScore++;
				int j = 1;
				if(Kt5){j++;}
				if(Kt6){j++;}
				if(Kt8){j++;}
				if ( j == MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button11";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 9 && i != 10 && i != 11 && i != 12) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();

					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same as Button9Click for the fourth tile of row 3, flagging Kt8.
	/// </summary>
	public void Button12Click(){
		gox = GameObject.Find ("Button12");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt8 = true;
				CrScore++;
				int j = 1;
				if(Kt5){j++;}
				if(Kt7){j++;}
				if(Kt6){j++;}
				if ( j == MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button12";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 9 && i != 10 && i != 11 && i != 12) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}

					}
				}
			}
		}
	}

	/// <summary>
	/// Handles the first tile of row 4 (Buttons 13 to 16), flagging Kt5; the skip check leaves out
	/// row 4.
	/// </summary>
	public void Button13Click(){
		gox = GameObject.Find ("Button13");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt5 = true;
				CrScore++;
				int j = 1;
				if(Kt6){j++;}
				if(Kt7){j++;}
				if(Kt8){j++;}
				if ( j == MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button13";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 13 && i != 14 && i != 15 && i != 16) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();

					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same as Button13Click for the second tile of row 4, flagging Kt6.
	/// </summary>
	public void Button14Click(){
		gox = GameObject.Find ("Button14");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt6 = true;
				CrScore++;
				int j = 1;
				if(Kt5){j++;}
				if(Kt7){j++;}
				if(Kt8){j++;}
				if ( j == MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button14";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 13 && i != 14 && i != 15 && i != 16) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same as Button13Click for the third tile of row 4, flagging Kt7.
	/// </summary>
	public void Button15Click(){
		gox = GameObject.Find ("Button15");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt7 = true;
				CrScore++;
				int j = 1;
				if(Kt5){j++;}
				if(Kt6){j++;}
				if(Kt8){j++;}
				if (j == MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;

				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button15";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 13 && i != 14 && i != 15 && i != 16) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();

					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same as Button13Click for the fourth tile of row 4, flagging Kt8.
	/// </summary>
	public void Button16Click(){
		gox = GameObject.Find ("Button16");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt8 = true;
				CrScore++;
				int j = 1;
				if(Kt5){j++;}
				if(Kt7){j++;}
				if(Kt6){j++;}
				if ( j==MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button16";
				PlayFail ();
				KTBlink=true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 13 && i != 14 && i != 15 && i != 16) {

					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Handles the first tile of row 5 (Buttons 17 to 20), flagging Kt5; the skip check leaves out
	/// row 5.
	/// </summary>
	public void Button17Click(){
		gox = GameObject.Find ("Button17");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt5 = true;
				CrScore++;
				int j = 1;
				if(Kt6){j++;}
				if(Kt7){j++;}
				if(Kt8){j++;}
				if ( j == MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button17";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 17 && i != 18 && i != 19 && i != 20) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same as Button17Click for the second tile of row 5, flagging Kt6.
	/// </summary>
	public void Button18Click(){
		gox = GameObject.Find ("Button18");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt6 = true;
				CrScore++;
				int j = 1;
				if(Kt5){j++;}
				if(Kt7){j++;}
				if(Kt8){j++;}
				if ( j == MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}

			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button18";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 17 && i != 18 && i != 19 && i != 20) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same as Button17Click for the third tile of row 5, flagging Kt7.
	/// </summary>
	public void Button19Click(){
		gox = GameObject.Find ("Button19");
		imx = gox.GetComponent<Image> ();
		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt7 = true;
				CrScore++;
				int j = 1;
				if(Kt5){j++;}
				if(Kt6){j++;}
				if(Kt8){j++;}
				if (j == MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;

				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}
			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button19";
				PlayFail ();
				KTBlink=true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 17 && i != 18 && i != 19 && i != 20) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same as Button17Click for the fourth tile of row 5, flagging Kt8.
	/// </summary>
	public void Button20Click(){
		gox = GameObject.Find ("Button20");
		imx = gox.GetComponent<Image> ();

		if (BatDau && !KetThuc) {
			if(imx.sprite==BlackS){
				imx.sprite = BlueS;
				Kt8 = true;
				CrScore++;
				int j = 1;
				if(Kt5){j++;}
				if(Kt6){j++;}
				if(Kt7){j++;}
				if ( j == MotHai [BienChay]) {
					ChuyenMau ();
					KTPhim1=false;
				}
				else{
					KTPhim1=true;
					TGPhim1=Time.time;
				}
			}
			else{
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink="Button20";
				PlayFail ();
				KTBlink=true;
			}
		}

		if (!KetThuc) {
			for (int i = 1; i <= 5 * 4; i++) {
				if (i != 17 && i != 18 && i != 19 && i != 20) {
					gox1 = GameObject.Find ("Button" + i.ToString ());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y && !KetThuc) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink=true;
						}
					}
				}
			}
		}

	}

	/// <summary>
	/// Completes the current step: plays every character of BaiDuocChon[BienChay] through PlayPiano
	/// in the same frame, so a multi-character step sounds as a chord, and an empty step plays
	/// nothing.
	/// </summary>
	private void ChuyenMau() {
		for (int j = 0; j < BaiDuocChon[BienChay].Length; j++) {
			char c = BaiDuocChon[BienChay][j];
			PlayPiano (c);
		}
		// Clearing the column flags makes the next row count its taps from one again; otherwise
		// its j could already equal or pass MotHai.
		Kt5 = false;
		Kt6 = false;
		Kt7 = false;
		Kt8 = false;

		// Wraps so the song repeats: with DoDaiBai 100, step 99 is followed by step 0.
		if (BienChay < DoDaiBai - 1) {
			BienChay++;
		} else {
			BienChay = 0;
		}
	}

	/// <summary>
	/// Writes the final score to the result text and plays three note sources together as the
	/// failure sound; PlayPiano uses the same sources for '^', 'I' and 'W'.
	/// </summary>
	private void PlayFail(){
		Text tt = ScoreGO.GetComponent<Text> ();
		tt.text = CrScore.ToString();
		Au[10].Play();
		Au[30].Play();
		Au[20].Play();
	}

	/// <summary>
	/// Called every frame while KTBlink is set; the sprite follows tenths of a second, so at
	/// Time.time 3.27, (int)(32.7) = 32 is even and Colo shows, and at 3.31, 33 is odd and RedS
	/// shows.
	/// </summary>
	private void BlinkB(string BtBl, Sprite Colo){
		bti = GameObject.Find (BtBl);
		imi = bti.GetComponent<Image> ();
		if ((int)(Time.time*10) % 2 ==1) {
			imi.sprite = RedS;
		} else {
			imi.sprite = Colo;
		}
	}
	/// <summary>
	/// Handles everything that depends on time or runs once per round: end-of-round scoring, pause,
	/// the interstitial, the blink, the second-tap timeout and the reverse shift.
	/// </summary>
	void Update () {
		// Runs once per round, on the first frame after any path sets KetThuc.
		if (KetThuc && ! KTSetKetThuc) {
			KTSetKetThuc = true;
			CanGuide.enabled = false;
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") + CrScore);
			TextDM.text = (PlayerPrefs.GetInt ("Diamonds")).ToString();
			// Only a strictly higher score is a new best; a score equal to the stored best takes
			// the red, not-new-best branch.
			if (CrScore > PlayerPrefs.GetInt (HIGHSCORE)) {
				imi = ImageGO.GetComponent<Image> ();
				imi.sprite = GreenS;
				PlayerPrefs.SetInt (HIGHSCORE, CrScore);
				textnewbest = EasyGO.GetComponent<Text> ();
				textnewbest.text = "NEW BEST SCORE";
				KTHighScore = true;
				Text tt = ScoreGO.GetComponent<Text> ();
				tt.text = CrScore.ToString ();
				HSS.Play ();
			} else {
				imi = ImageGO.GetComponent<Image> ();
				imi.sprite = RedS;
				Text tb = EasyGO.GetComponent<Text> ();
				tb.text="BEST SCORE: "+PlayerPrefs.GetInt (HIGHSCORE).ToString ();
				Text tt = ScoreGO.GetComponent<Text> ();
				tt.text = CrScore.ToString ();
				FailS.Play ();
			}
		}
		// Escape opens or closes the quit canvas and sets timeScale to 0 or 1; Time.time stops
		// while it is 0, so the blink, interstitial and timeout timers pause with the game.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			ClickS.Play ();
			if (!CanQuit.enabled) {
				CanQuit.enabled = true;
				Time.timeScale = 0;
			} else {
				CanQuit.enabled = false;
				Time.timeScale = 1;
			}
		}
		// On every third play, 0.6 s after the round ended, the interstitial is requested through
		// AdmobVNTIS_Interstitial; kthienqc keeps it to one request.
		if (PlayerPrefs.GetInt ("SoLanPlay") % 3 == 0 && KetThuc && (Time.time - BDDemBlink) > 0.6f && !kthienqc) {
			AdmobVNTIS_Interstitial._showInterstitial ();
			kthienqc = true;
		}
		// Keeps blinking until the scene is left; once tgblink seconds have passed, the game-over
		// canvas replaces the play and background canvases.
		if (KTBlink) {
			BlinkB (ButtonBiBlink, MauBiBlink);
			if (Time.time - BDDemBlink > tgblink) {
				CanGO.enabled=true;
				CanPlay.enabled=false;
				CanNen.enabled=false;
			}
		}
		// Same canvas switch for a round that ended without a blink set.
		if (KetThuc && !KTBlink && Time.time - BDDemBlink > tgblink ) {
			CanGO.enabled=true;
			CanPlay.enabled=false;
			CanNen.enabled=false;
		}

		// Timeout of a two-tap row: if the first tap was at 10.00 and no second tap came by 10.21,
		// the round ends. The black tile with the lowest y, the one the player missed, is chosen
		// to blink; if no black tile is left, Button1 is used.
		if (KTPhim1 && !KetThuc && (Time.time - TGPhim1 > TGGiuaHaiPhim)) {
			Speed = 0;
			float mindis = 99999.0f;
			int blackmindis = 1;
			for (int i = 1; i <= 5 * 4; i++) {
				gox = GameObject.Find ("Button" + i.ToString ());
				imx = gox.GetComponent<Image> ();
				if (imx.sprite == BlackS) {
					if (gox.transform.position.y < mindis) {
						mindis=gox.transform.position.y;
						blackmindis=i;
					}
				}
			}
			KTPhim1 = false;
			ButtonBiBlink="Button" + blackmindis.ToString();
			MauBiBlink = BlackS;
			BDDemBlink = Time.time;
			KTBlink=true;
			PlayFail ();
			KetThuc=true;
		}
		// Moves every button up by one row spacing, then puts the four buttons from NhomBi on at
		// Button1's height as white tiles, and ends the round with a blink; the flag is cleared so
		// this runs once.
		if (KTChuyenNguoc) {
			for (int i = 1; i <= 4 * 5; i++) {
				gox = GameObject.Find ("Button" + i.ToString ());
				Vector3 Vt3 = gox.transform.position;
				Vt3.y += kc;
				gox.transform.position = Vt3;
			}

			for (int i = NhomBi; i < NhomBi + 4; i++) {
				gox = GameObject.Find ("Button" + i.ToString ());
				Vt3Tam = gox.transform.position;
				Vt3Tam.y = Vt3Day1.y;
				gox.transform.position = Vt3Tam;
				imx = gox.GetComponent<Image> ();
				imx.sprite = WhiteS;
			}
			KTChuyenNguoc=false;
			KetThuc=true;
			BDDemBlink = Time.time;
			KTBlink=true;

		}
		// Sets the text alpha to sin(Time.time * 40), which repeats about every 0.16 s and is
		// negative for half of each cycle.
		if (KTHighScore) {
			textnewbest.color = new Color (textnewbest.color.r, textnewbest.color.g, textnewbest.color.b, Mathf.Sin (Time.time * 40));
		}
	}
	/// <summary>
	/// Maps one step character to one note source by fixed index, 0 to 60; a character with no
	/// case, such as 'A' or 'm', plays nothing.
	/// </summary>
	private void PlayPiano(char C){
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
		/// Undoes the Escape pause: restores timeScale and hides the quit canvas.
		/// </summary>
		public void ResumeClick() {
			ClickS.Play ();
			Time.timeScale=1;
			CanQuit.enabled=false;
		}

		/// <summary>
		/// Plays the click, then opens the developer's store listing in the browser.
		/// </summary>
		public void MoreGameClick() {
			ClickS.Play ();
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=zalvaZo+Games");
		}

		/// <summary>
		/// Restores timeScale before leaving, because timeScale is global and would stay at 0 in
		/// the menu scene after a pause.
		/// </summary>
		public void HomeClick() {
			ClickS.Play ();
			Time.timeScale=1;
			SceneManager.LoadScene("Menu");
		}

		/// <summary>
		/// Reloads this scene, so Awake counts another play and Start picks a song again.
		/// </summary>
		public void RePlayClick() {
			ClickS.Play ();
			Time.timeScale=1;
			SceneManager.LoadScene("Play1");
		}

		/// <summary>
		/// Quits the application.
		/// </summary>
		public void QuitClick() {
			Application.Quit ();
		}

	/// <summary>
	/// Builds a plain-text ACTION_SEND intent with subject and body, wraps it in a chooser titled
	/// "Share Via" and starts it from Unity's current Android activity; AndroidJavaClass only
	/// reaches Java on an Android player.
	/// </summary>
	IEnumerator ShareAndroidText(){

		// Waits one frame end before calling into Java.
		yield return new WaitForEndOfFrame();
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent"); 
		intentObject.Call<AndroidJavaObject>("setAction",intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType","text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"),subject);
		intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_TEXT"), body);
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		// The chooser lets the player pick the app to share through, instead of the system picking
		// one.
		AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser",intentObject,"Share Via");
		currentActivity.Call("startActivity",jChooser);
	}

}
