/*
 * Runs a menu scene whose state is kept in PlayerPrefs. Awake seeds any missing keys, counts
 * launches and may start Play Games sign-in. Start finds the canvases, the diamond label, the
 * button image and the sounds. The public handlers then toggle canvases, spend or award Diamonds,
 * and store the chosen song and EasyMode value. They also load the Play1 or Play2 scene, or sign
 * in and report the four HighScorePlay values. Most handlers use references filled by Start, so
 * Start must have run before any UI event reaches them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class MainScript : MonoBehaviour {

	/// <summary>
	/// Sprites set in the Inspector. PlayGameGachS is shown on ButtonPlayGame when the PlayGame
	/// pref is 1, and PlayGameS when it is 0.
	/// </summary>
	public Sprite BlackS, WhiteS, TranS, BlueS, RedS, GreenS, PlayGameS, PlayGameGachS ;

	bool  DaLogin;
	/// <summary>
	/// Filled in Start from fixed slots 61 to 65 of this object's AudioSource array.
	/// </summary>
	AudioSource ClickS, FinishS, FailS, HSS, BuyS ;

	/// <summary>
	/// Scratch references reassigned by every lookup in MoreSongClick and the buy handlers; they
	/// carry nothing between calls.
	/// </summary>
	Image imt;
	Button btt;
	Text txt;

	/// <summary>
	/// Panels shown or hidden only through their enabled flag; Start leaves only CanStart visible.
	/// </summary>
	Canvas CanStart, CanSong, CanNen, CanQuit, CanADS ;
	AudioSource[] Au ;

	GameObject gox;
	Image imx;

	/// <summary>
	/// Each key is written only when absent, so stored purchases, unlocks and scores survive
	/// restarts. Buy1 starts at 1, so the first song is owned from the first launch, while Buy2 to
	/// Buy9 start at 0.
	/// </summary>
	void Awake () 
	{
		if (! PlayerPrefs.HasKey("Buy1"))
		{ PlayerPrefs.SetInt("Buy1",1); }

		if (! PlayerPrefs.HasKey("Buy2"))
		{ PlayerPrefs.SetInt("Buy2",0); }

		if (! PlayerPrefs.HasKey("Buy3"))
		{ PlayerPrefs.SetInt("Buy3",0); }

		if (! PlayerPrefs.HasKey("Buy4"))
		{ PlayerPrefs.SetInt("Buy4",0); }

		if (! PlayerPrefs.HasKey("Buy5"))
		{ PlayerPrefs.SetInt("Buy5",0); }

		if (! PlayerPrefs.HasKey("Buy6"))
		{ PlayerPrefs.SetInt("Buy6",0); }

		if (! PlayerPrefs.HasKey("Buy7"))
		{ PlayerPrefs.SetInt("Buy7",0); }

		if (! PlayerPrefs.HasKey("Buy8"))
		{ PlayerPrefs.SetInt("Buy8",0); }

		if (! PlayerPrefs.HasKey("Buy9"))
		{ PlayerPrefs.SetInt("Buy9",0); }

		// Unlike the seeded keys, DaLogin is reset on every launch. Only a successful
		// authentication callback in this session can set it back to 1.
		PlayerPrefs.SetInt ("DaLogin", 0);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		if (! PlayerPrefs.HasKey("PlayGame"))
		{ PlayerPrefs.SetInt("PlayGame",0); }

		if (! PlayerPrefs.HasKey("EasyMode"))
		{ PlayerPrefs.SetInt("EasyMode",1); }

		if (! PlayerPrefs.HasKey("Diamonds"))
		{ PlayerPrefs.SetInt("Diamonds",0); }

		if (! PlayerPrefs.HasKey("Un1"))
		{ PlayerPrefs.SetInt("Un1",0); }

		if (! PlayerPrefs.HasKey("Un2"))
		{ PlayerPrefs.SetInt("Un2",0); }

		if (! PlayerPrefs.HasKey("Un3"))
		{ PlayerPrefs.SetInt("Un3",0); }

		if (! PlayerPrefs.HasKey("Un4"))
		{ PlayerPrefs.SetInt("Un4",0); }

		if (! PlayerPrefs.HasKey("Un5"))
		{ PlayerPrefs.SetInt("Un5",0); }

		if (! PlayerPrefs.HasKey("Un6"))
		{ PlayerPrefs.SetInt("Un6",0); }

		if (! PlayerPrefs.HasKey("Un7"))
		{ PlayerPrefs.SetInt("Un7",0); }

		if (! PlayerPrefs.HasKey("Un8"))
		{ PlayerPrefs.SetInt("Un8",0); }

		if (! PlayerPrefs.HasKey("Un9"))
		{ PlayerPrefs.SetInt("Un9",0); }

		if (! PlayerPrefs.HasKey("Un10"))
		{ PlayerPrefs.SetInt("Un10",0); }

		if (! PlayerPrefs.HasKey("Un11"))
		{ PlayerPrefs.SetInt("Un11",0); }


		gox = GameObject.Find("ButtonPlayGame");
		imx = gox.GetComponent<Image>();

		// When PlayGame was left on, sign-in starts at launch. The callback writes DaLogin only on
		// success, so a failed sign-in leaves it at 0 and later handlers will try again.
		if (PlayerPrefs.GetInt("PlayGame") == 1)
		{ 
			imx.sprite = PlayGameGachS ;
			PlayGamesPlatform.Activate();
			Social.localUser.Authenticate((bool success) => {
				if (success) {
					PlayerPrefs.SetInt ("DaLogin", 1);
				}
			});
		}
		else { imx.sprite = PlayGameS ; }

		if (! PlayerPrefs.HasKey("BaiChon"))
		{ PlayerPrefs.SetInt("BaiChon",0); }

		if (! PlayerPrefs.HasKey("HighScorePlay0"))
		{ PlayerPrefs.SetInt("HighScorePlay0",0);}

		if (! PlayerPrefs.HasKey("HighScorePlay1"))
		{ PlayerPrefs.SetInt("HighScorePlay1",0);}

		// These two scores start at 9999 rather than 0. TopClick reports all four stored values to
		// the leaderboards as they are.
		if (! PlayerPrefs.HasKey("HighScorePlay2"))
		{ PlayerPrefs.SetInt("HighScorePlay2",9999);}

		if (! PlayerPrefs.HasKey("HighScorePlay3"))
		{ PlayerPrefs.SetInt("HighScorePlay3",9999);}


		if (! PlayerPrefs.HasKey("SoLanPlay"))
		{ PlayerPrefs.SetInt("SoLanPlay",0);} 


		// Launch counter: the first launch stores 0 + 1 = 1, and the third stores 3.
		PlayerPrefs.SetInt ("SoLanPlay", 1 + PlayerPrefs.GetInt("SoLanPlay"));
	}

	/// <summary>
	/// Runs after Awake, so the PlayGame pref is already seeded when the button sprite is set again
	/// below.
	/// </summary>
	void Start () 
	{
		AdmobVNTIS._showBanner();

		CanStart = GameObject.Find ("CanvasStart").GetComponent<Canvas>();
		CanStart.enabled = true;
		CanSong = GameObject.Find ("CanvasSong").GetComponent<Canvas>();
		CanSong.enabled = false;
		CanNen = GameObject.Find ("CanvasNen").GetComponent<Canvas>();
		CanNen.enabled = false;
		CanQuit = GameObject.Find ("CanvasQuit").GetComponent<Canvas>();
		CanQuit.enabled = false;
		CanADS = GameObject.Find ("CanvasADS").GetComponent<Canvas>();
		CanADS.enabled = false;

		txt = GameObject.Find ("TextDiamonds").GetComponent<Text>();
		// The label is a colon followed by the count, such as ":2050". Every handler that changes
		// Diamonds rewrites it the same way.
		txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();

		gox = GameObject.Find("ButtonPlayGame");
		imx = gox.GetComponent<Image>();

		if (PlayerPrefs.GetInt("PlayGame") == 1)
		{ imx.sprite = PlayGameGachS ; }
		else { imx.sprite = PlayGameS ; }

		// The object must carry at least 66 AudioSources, or the indexing below throws
		// IndexOutOfRangeException.
		Au = GetComponents<AudioSource>();

		ClickS = Au[61];
		FinishS = Au[62];
		FailS = Au[63];
		HSS = Au[64];
		BuyS = Au[65];
	}


	/// <summary>
	/// Button0CC to Button11CC differ only in the stored value. Each records the picked song index,
	/// 0 to 11, in BaiChon, closes the song list and calls AdmobVNTIS._showBanner.
	/// </summary>
	public void Button0CC ()
	{
		ClickS.Play ();

		PlayerPrefs.SetInt ("BaiChon", 0);

		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	public void Button1CC ()
	{
		ClickS.Play ();

		PlayerPrefs.SetInt ("BaiChon", 1);

		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	public void Button2CC ()
	{
		ClickS.Play ();

		PlayerPrefs.SetInt ("BaiChon", 2);

		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	public void Button3CC ()
	{
		ClickS.Play ();

		PlayerPrefs.SetInt ("BaiChon", 3);

		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	public void Button4CC ()
	{
		ClickS.Play ();

		PlayerPrefs.SetInt ("BaiChon", 4);

		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	public void Button5CC ()
	{
		ClickS.Play ();

		PlayerPrefs.SetInt ("BaiChon", 5);

		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	public void Button6CC ()
	{
		ClickS.Play ();

		PlayerPrefs.SetInt ("BaiChon", 6);

		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	public void Button7CC ()
	{
		ClickS.Play ();

		PlayerPrefs.SetInt ("BaiChon", 7);

		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	public void Button8CC ()
	{
		ClickS.Play ();

		PlayerPrefs.SetInt ("BaiChon", 8);

		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}


	public void Button9CC ()
	{
		ClickS.Play ();

		PlayerPrefs.SetInt ("BaiChon", 9);

		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	public void Button10CC ()
	{
		ClickS.Play ();

		PlayerPrefs.SetInt ("BaiChon", 10);

		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	public void Button11CC ()
	{
		ClickS.Play ();

		PlayerPrefs.SetInt ("BaiChon", 11);

		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	// Update is called once per frame
	void Update () {

		// Escape toggles the quit panel, so a second press closes it again.
		if (Input.GetKeyDown(KeyCode.Escape))
		{ 
			ClickS.Play ();
	
			if (! CanQuit.enabled) { CanQuit.enabled = true; }
			else  { CanQuit.enabled = false; }
		}


	}

	/// <summary>
	/// The four Play handlers pair a scene with an EasyMode value: Play0Cl loads Play1 with 1,
	/// Play1Cl loads Play1 with 0, Play2Cl loads Play2 with 0, and Play3Cl loads Play2 with 1. The
	/// pref is written before LoadScene.
	/// </summary>
	public void Play0Cl ()
	{
		ClickS.Play ();

		PlayerPrefs.SetInt ("EasyMode",1);

		SceneManager.LoadScene ("Play1");
	}

	public void Play1Cl ()
	{
		ClickS.Play ();

		PlayerPrefs.SetInt ("EasyMode",0);

		SceneManager.LoadScene ("Play1");
	}

	public void Play2Cl ()
	{
		ClickS.Play ();

		PlayerPrefs.SetInt ("EasyMode",0);

		SceneManager.LoadScene ("Play2");
	}

	public void Play3Cl ()
	{

		PlayerPrefs.SetInt ("EasyMode",1);

		ClickS.Play ();

		SceneManager.LoadScene ("Play2");
	}

	public void MoreSongClick()
	{
		ClickS.Play ();

		CanSong.enabled = true;

		// The banner is hidden while the song list is open; picking a song shows it again.
		AdmobVNTIS._hideBanner();

		// The range 2 to 9 matches Buy2 to Buy9, and Buy1 is never checked. For each owned song,
		// its lock image, buy button image and price text are hidden. Nothing here re-enables
		// them.
		for (int i = 2; i < 10; i++)
		{
			if (PlayerPrefs.GetInt ("Buy" + i.ToString()) == 1)
			{ 
				imt = GameObject.Find ("ImageSong" + i.ToString()).GetComponent<Image>();
				imt.enabled = false ;
				btt = GameObject.Find ("ButtonBuy" + i.ToString()).GetComponent<Button>();
				btt.image.enabled = false ;
				txt = GameObject.Find ("TextSong"  + i.ToString()).GetComponent<Text>();
				txt.enabled = false ;
			}
		}
	}


	public void ResumeClick()
	{
		ClickS.Play ();

		CanQuit.enabled = false;
	}


	public void MoreGameClick()
	{
		ClickS.Play ();

		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void TrollGameClick()
	{
		ClickS.Play ();

		Application.OpenURL ("market://details?id=com.example.pianogame");
	}

	/// <summary>
	/// Toggles the PlayGame pref together with the button sprite. Turning it on also starts sign-in
	/// while DaLogin is 0. Turning it off leaves DaLogin unchanged, so a session that already
	/// signed in can still report scores.
	/// </summary>
	public void PlayGameClick()
	{
		ClickS.Play ();

		gox = GameObject.Find("ButtonPlayGame");
		imx = gox.GetComponent<Image>();

		if (PlayerPrefs.GetInt("PlayGame") == 1)
		{ 
			imx.sprite = PlayGameS ;
			PlayerPrefs.SetInt ("PlayGame",0);
		}
		else 
		{
			imx.sprite = PlayGameGachS ;
			PlayerPrefs.SetInt ("PlayGame",1);

			if (PlayerPrefs.GetInt ("DaLogin") == 0)
			{
				PlayGamesPlatform.Activate();
				Social.localUser.Authenticate((bool success) => {
					if (success) {
						PlayerPrefs.SetInt ("DaLogin", 1);
					}
				});
			}

		}
	}

	/// <summary>
	/// Forces PlayGame on and starts sign-in if DaLogin is 0. When DaLogin is 1, it reports the
	/// stored HighScorePlay0 to HighScorePlay3 values to their leaderboard IDs and opens the
	/// leaderboard UI. The report callbacks ignore the result.
	/// </summary>
	public void TopClick()
	{
		ClickS.Play ();

		if (PlayerPrefs.GetInt("PlayGame") == 0)
			{ 
			gox = GameObject.Find("ButtonPlayGame");
			imx = gox.GetComponent<Image>();

			imx.sprite = PlayGameGachS ;
			PlayerPrefs.SetInt ("PlayGame",1);		
		}

		if (PlayerPrefs.GetInt ("DaLogin") == 0)
		{
			PlayGamesPlatform.Activate();
			Social.localUser.Authenticate((bool success) => {
				if (success) {
					PlayerPrefs.SetInt ("DaLogin", 1);
				}
			});
		}

		// DaLogin is read again here, so the scores are sent only when it is already 1 at this
		// point.
		if (PlayerPrefs.GetInt ("DaLogin") == 1)
		{
			Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay0"), "LEADERBOARD_ID_PLAY0", (bool success) => {
			});

			Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay1"), "LEADERBOARD_ID_PLAY1", (bool success) => {
			});

			Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay2"), "LEADERBOARD_ID_PLAY2", (bool success) => {
			});

			Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay3"), "LEADERBOARD_ID_PLAY3", (bool success) => {
			});






			Social.ShowLeaderboardUI();
		}
	}




	public void QuitCL ()
	{
		Application.Quit();
	}

	public void QuitMeNu ()
	{
		ClickS.Play();

		CanQuit.enabled = true;
	}

	/// <summary>
	/// Gives 100 Diamonds after AdmobVNTIS_Interstitial._showInterstitial, but only when DaLogin is
	/// 1. Otherwise nothing changes and CanADS stays open. Example: 1950 becomes 2050, enough for
	/// one 2000-diamond song.
	/// </summary>
	public void AdsCL ()
	{

		if (PlayerPrefs.GetInt ("DaLogin") == 1)
		{
			AdmobVNTIS_Interstitial._showInterstitial();

			PlayerPrefs.SetInt ("Diamonds", 100 + PlayerPrefs.GetInt ("Diamonds"));

			txt = GameObject.Find ("TextDiamonds").GetComponent<Text>();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();

			BuyS.Play ();
			CanADS.enabled = false;
		}
	}

	public void AdsNoCL ()
	{
		CanADS.enabled = false; 
	}

	/// <summary>
	/// Each buy handler has the same shape. With enough Diamonds it hides the song's lock elements,
	/// sets BuyN to 1 so MoreSongClick keeps them hidden, subtracts the price and refreshes the
	/// label. Otherwise it opens CanADS. Songs 2 to 5 cost 2000 and songs 6 to 9 cost 3000.
	/// </summary>
	public void ButtonBuy2CL ()
	{
		if(PlayerPrefs.GetInt ("Diamonds") >= 2000)
		{ 
			imt = GameObject.Find ("ImageSong2").GetComponent<Image>();
			imt.enabled = false ;
			btt = GameObject.Find ("ButtonBuy2").GetComponent<Button>();
			btt.image.enabled = false ;
			txt = GameObject.Find ("TextSong2").GetComponent<Text>();
			txt.enabled = false ;

			PlayerPrefs.SetInt ("Buy2", 1);

			// The check above uses >=, so an exact balance is enough: 2000 leaves 0.
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);

			txt = GameObject.Find ("TextDiamonds").GetComponent<Text>();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();

			BuyS.Play ();

		}
		else { CanADS.enabled = true; }
	}

	public void ButtonBuy3CL ()
	{
		if(PlayerPrefs.GetInt ("Diamonds") >= 2000)
		{ 
			imt = GameObject.Find ("ImageSong3").GetComponent<Image>();
			imt.enabled = false ;
			btt = GameObject.Find ("ButtonBuy3").GetComponent<Button>();
			btt.image.enabled = false ;
			txt = GameObject.Find ("TextSong3").GetComponent<Text>();
			txt.enabled = false ;

			PlayerPrefs.SetInt ("Buy3", 1);

			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);

			txt = GameObject.Find ("TextDiamonds").GetComponent<Text>();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();

			BuyS.Play ();

		}
		else { CanADS.enabled = true; }
	}

	public void ButtonBuy4CL ()
	{
		if(PlayerPrefs.GetInt ("Diamonds") >= 2000)
		{ 
			imt = GameObject.Find ("ImageSong4").GetComponent<Image>();
			imt.enabled = false ;
			btt = GameObject.Find ("ButtonBuy4").GetComponent<Button>();
			btt.image.enabled = false ;
			txt = GameObject.Find ("TextSong4").GetComponent<Text>();
			txt.enabled = false ;

			PlayerPrefs.SetInt ("Buy4", 1);

			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);

			txt = GameObject.Find ("TextDiamonds").GetComponent<Text>();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();

			BuyS.Play ();

		}
		else { CanADS.enabled = true; }
	}

	public void ButtonBuy5CL ()
	{
		if(PlayerPrefs.GetInt ("Diamonds") >= 2000)
		{ 
			imt = GameObject.Find ("ImageSong5").GetComponent<Image>();
			imt.enabled = false ;
			btt = GameObject.Find ("ButtonBuy5").GetComponent<Button>();
			btt.image.enabled = false ;
			txt = GameObject.Find ("TextSong5").GetComponent<Text>();
			txt.enabled = false ;

			PlayerPrefs.SetInt ("Buy5", 1);

			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);

			txt = GameObject.Find ("TextDiamonds").GetComponent<Text>();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();

			BuyS.Play ();

		}
		else { CanADS.enabled = true; }
	}

	public void ButtonBuy6CL ()
	{
		// The price rises to 3000 from here on. For example, 2500 Diamonds opens CanADS instead,
		// while 3200 leaves 200.
		if(PlayerPrefs.GetInt ("Diamonds") >= 3000)
		{ 
			imt = GameObject.Find ("ImageSong6").GetComponent<Image>();
			imt.enabled = false ;
			btt = GameObject.Find ("ButtonBuy6").GetComponent<Button>();
			btt.image.enabled = false ;
			txt = GameObject.Find ("TextSong6").GetComponent<Text>();
			txt.enabled = false ;

			PlayerPrefs.SetInt ("Buy6", 1);

			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 3000);

			txt = GameObject.Find ("TextDiamonds").GetComponent<Text>();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();

			BuyS.Play ();

		}
		else { CanADS.enabled = true; }
	}

	public void ButtonBuy7CL ()
	{
		if(PlayerPrefs.GetInt ("Diamonds") >= 3000)
		{ 
			imt = GameObject.Find ("ImageSong7").GetComponent<Image>();
			imt.enabled = false ;
			btt = GameObject.Find ("ButtonBuy7").GetComponent<Button>();
			btt.image.enabled = false ;
			txt = GameObject.Find ("TextSong7").GetComponent<Text>();
			txt.enabled = false ;

			PlayerPrefs.SetInt ("Buy7", 1);

			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 3000);

			txt = GameObject.Find ("TextDiamonds").GetComponent<Text>();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();

			BuyS.Play ();

		}
		else { CanADS.enabled = true; }
	}

	public void ButtonBuy8CL ()
	{
		if(PlayerPrefs.GetInt ("Diamonds") >= 3000)
		{ 
			imt = GameObject.Find ("ImageSong8").GetComponent<Image>();
			imt.enabled = false ;
			btt = GameObject.Find ("ButtonBuy8").GetComponent<Button>();
			btt.image.enabled = false ;
			txt = GameObject.Find ("TextSong8").GetComponent<Text>();
			txt.enabled = false ;

			PlayerPrefs.SetInt ("Buy8", 1);

			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 3000);

			txt = GameObject.Find ("TextDiamonds").GetComponent<Text>();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();

			BuyS.Play ();

		}
		else { CanADS.enabled = true; }
	}

	/// <summary>
	/// Buy9 is the highest key that MoreSongClick checks, so the elements hidden here stay hidden
	/// when the song list reopens.
	/// </summary>
	public void ButtonBuy9CL ()
	{
		if(PlayerPrefs.GetInt ("Diamonds") >= 3000)
		{ 
			imt = GameObject.Find ("ImageSong9").GetComponent<Image>();
			imt.enabled = false ;
			btt = GameObject.Find ("ButtonBuy9").GetComponent<Button>();
			btt.image.enabled = false ;
			txt = GameObject.Find ("TextSong9").GetComponent<Text>();
			txt.enabled = false ;

			PlayerPrefs.SetInt ("Buy9", 1);

			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 3000);

			txt = GameObject.Find ("TextDiamonds").GetComponent<Text>();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();

			BuyS.Play ();

		}
		else { CanADS.enabled = true; }
	}


}
