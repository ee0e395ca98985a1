/*
 * A falling tile moves down each frame while the Play1Script's BatDau flag is set, at that
 * script's Speed. When it touches the object named "Button0" it is pushed back up by kcc and
 * reused. If it is the first tile of a group of four (Button1, 5, 9, 13 or 17), it checks its
 * group for a black sprite still showing, which stops play and records the tile. It then steps
 * BienChayMau through MotHai to choose one black tile or a two-black pattern for the group.
 * Button20 counts its own passes and raises Speed on every fourth.
 */
using UnityEngine;
using UnityEngine.UI;
public class Button3Move : MonoBehaviour {

	private GameObject Cam, 
					   Butt0,
					   Butt5,
					   Butt1,
					   ButtonX;
	private Image ImaX;
	/// <summary>
	/// Per-instance count of "Button0" contacts, used only on the Button20 object; it cycles 0 to 3
	/// and resets to 0 when it reaches 4.
	/// </summary>
	private int DemTangToc;
	private int RandX;
	/// <summary>
	/// Shared game state read and written by every tile: speed, start flag, sprites, pattern cursor
	/// and the data about the tile that ended play.
	/// </summary>
	private Play1Script Play1S;
	// Use this for initialization
	void Start () {
		// The game state is read from the Play1Script on the object named "Main Camera". Update
		// and OnTriggerEnter2D assume that lookup succeeded.
		Cam = GameObject.Find ("Main Camera");
		Butt0 = GameObject.Find ("Button0");
		Play1S = Cam.GetComponent<Play1Script> ();
	}
	/// <summary>
	/// Scratch references, refilled on each use, to the four tiles of the current group when a
	/// two-black pattern is placed.
	/// </summary>
	GameObject bt1;
	GameObject bt2;
	GameObject bt3;
	GameObject bt4;
	Image im1;
	Image im2;
	Image im3;
	Image im4;
	// Update is called once per frame
	void Update () {
		// Speed is in units per second; multiplying by Time.deltaTime keeps the fall rate
		// independent of frame rate.
		if (Play1S.BatDau == true) {
			transform.Translate (Vector3.down * Play1S.Speed * Time.deltaTime);
		}
	}
	/// <summary>
	/// Every tile receives this call on its own, but only the group's lead tile rechecks and
	/// repaints its four tiles, so each group is handled once per pass.
	/// </summary>
	void OnTriggerEnter2D(Collider2D collider){
		if (collider.name == "Button0") {
			Vector3 a = transform.position;
			// Lifting by kcc instead of destroying the tile keeps the same objects cycling, so the
			// Find calls by name below keep working.
			a.y += Play1S.kcc;
			transform.position = a;
			// The lead tile handles its group Button1 to Button4; the branches for 5, 9, 13 and 17
			// repeat the same steps for their four names.
			if (transform.name == "Button1") {
				for (int i = 1; i < 5; i++) {
					ButtonX = GameObject.Find ("Button" + i.ToString ());
					ImaX = ButtonX.GetComponent<Image> ();
					// A black sprite still showing at reset means that tile was never changed, so
					// play stops. If several are still black, the loop runs on and the
					// highest-numbered one is the one recorded in ButtonBiBlink.
					if (ImaX.sprite == Play1S.BlackS) {
						Play1S.Speed = 0;
						Play1S.KTChuyenNguoc = true;
						Play1S.MauBiBlink = Play1S.BlackS;
						Play1S.ButtonBiBlink ="Button"+ i.ToString ();
						Play1S.NhomBi = 1;
					}
				}
				// Advances the cursor and wraps it: with DoDaiBai = 8 it goes 0..7 and then back
				// to 0. A cursor at or above DoDaiBai - 1 also resets to 0, so MotHai only needs
				// entries for indices 0 to DoDaiBai - 1.
				if (Play1S.BienChayMau < Play1S.DoDaiBai - 1) {
					Play1S.BienChayMau += 1;
				} else {
					Play1S.BienChayMau = 0;
				}
				// A value of 1 gives the group a single black tile; any other value gives two
				// black tiles.
				if (Play1S.MotHai [Play1S.BienChayMau] == 1) {
					for (int i = 1; i < 5; i++) {
						ButtonX = GameObject.Find ("Button" + i.ToString ());
						ImaX = ButtonX.GetComponent<Image> ();

						ImaX.sprite = Play1S.WhiteS;
					}
					// The integer overload of Random.Range excludes its upper bound, so this picks
					// 1 to 4, one of this group's four tiles.
					RandX = Random.Range (1, 5);
					ButtonX = GameObject.Find ("Button" + RandX.ToString ());
					ImaX = ButtonX.GetComponent<Image> ();
					ImaX.sprite = Play1S.BlackS;
				} else {
					bt1 = GameObject.Find ("Button1");
					bt2 = GameObject.Find ("Button2");
					bt3 = GameObject.Find ("Button3");
					bt4 = GameObject.Find ("Button4");
					im1 = bt1.GetComponent<Image>();
				   im2 = bt2.GetComponent<Image> ();
				   im3 = bt3.GetComponent<Image> ();
				   im4 = bt4.GetComponent<Image> ();
				
					// Range(0, 3) yields 0, 1 or 2, so each of the three patterns can occur. Each
					// one blackens exactly two tiles: the first and third, the first and fourth,
					// or the second and fourth.
					int ins = Random.Range (0, 3);
					if (ins == 0) {
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.BlackS;
						im4.sprite = Play1S.WhiteS;
					} else if (ins == 1) {
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					} else if (ins == 2) {
						im1.sprite = Play1S.WhiteS;
						im2.sprite = Play1S.BlackS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					}
				}
			}
			else if (transform.name == "Button5") {
				// Same steps as the Button1 group, shifted to tiles 5 to 8, with NhomBi set to 5.
				for (int i = 5; i < 9; i++) {
					ButtonX = GameObject.Find ("Button" + i.ToString ());
					ImaX = ButtonX.GetComponent<Image> ();
					if (ImaX.sprite == Play1S.BlackS) {
						Play1S.Speed = 0;
						Play1S.KTChuyenNguoc = true;
						Play1S.MauBiBlink = Play1S.BlackS;
						Play1S.ButtonBiBlink ="Button"+ i.ToString ();
						Play1S.NhomBi = 5;
					}
				}
				if (Play1S.BienChayMau < Play1S.DoDaiBai - 1) {
					Play1S.BienChayMau += 1;
				} else {
					Play1S.BienChayMau = 0;
				}
				if (Play1S.MotHai [Play1S.BienChayMau] == 1) {
					for (int i = 5; i < 9; i++) {
						ButtonX = GameObject.Find ("Button" + i.ToString ());
						ImaX = ButtonX.GetComponent<Image> ();

						ImaX.sprite = Play1S.WhiteS;
					}
					// Picks 5 to 8, because the upper bound is excluded.
					RandX = Random.Range (5, 9);
					ButtonX = GameObject.Find ("Button" + RandX.ToString ());
					ImaX = ButtonX.GetComponent<Image> ();
					ImaX.sprite = Play1S.BlackS;
				} else {
					bt1 = GameObject.Find ("Button5");
					bt2 = GameObject.Find ("Button6");
					bt3 = GameObject.Find ("Button7");
					bt4 = GameObject.Find ("Button8");
					im1 = bt1.GetComponent<Image>();
					im2 = bt2.GetComponent<Image>();
					im3 = bt3.GetComponent<Image>();
					im4 = bt4.GetComponent<Image>();

					int ins = Random.Range (0,3);
					if (ins == 0) {
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.BlackS;
						im4.sprite = Play1S.WhiteS;
					} else if (ins == 1) {
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					} else if (ins == 2) {
						im1.sprite = Play1S.WhiteS;
						im2.sprite = Play1S.BlackS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					}
				}
			}
			else if (transform.name == "Button9") {
				// Same steps for tiles 9 to 12, with NhomBi set to 9.
				for (int i = 9; i < 13; i++) {
					ButtonX = GameObject.Find ("Button" + i.ToString ());
					ImaX = ButtonX.GetComponent<Image> ();
					if (ImaX.sprite == Play1S.BlackS) {
						Play1S.Speed = 0;
						Play1S.KTChuyenNguoc = true;
						Play1S.MauBiBlink = Play1S.BlackS;
						Play1S.ButtonBiBlink ="Button"+ i.ToString ();
						Play1S.NhomBi = 9;
					}
				}
				if (Play1S.BienChayMau < Play1S.DoDaiBai - 1) {
					Play1S.BienChayMau += 1;
				} else {
					Play1S.BienChayMau = 0;
				}
				if (Play1S.MotHai [Play1S.BienChayMau] == 1) {
					for (int i = 9; i < 13; i++) {
						ButtonX = GameObject.Find ("Button" + i.ToString ());
						ImaX = ButtonX.GetComponent<Image> ();

						ImaX.sprite = Play1S.WhiteS;
					}
					RandX = Random.Range (9, 13);
					ButtonX = GameObject.Find ("Button" + RandX.ToString ());
					ImaX = ButtonX.GetComponent<Image> ();
					ImaX.sprite = Play1S.BlackS;
				} else {
					bt1 = GameObject.Find ("Button9");
					bt2 = GameObject.Find ("Button10");
					bt3 = GameObject.Find ("Button11");
					bt4 = GameObject.Find ("Button12");
					im1 = bt1.GetComponent<Image>();
					im2 = bt2.GetComponent<Image>();
					im3 = bt3.GetComponent<Image>();
					im4 = bt4.GetComponent<Image>();
					int ins = Random.Range (0, 3);
					if (ins == 0) {
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.BlackS;
						im4.sprite = Play1S.WhiteS;
					} else if (ins == 1) {
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					} else if (ins == 2) {
						im1.sprite = Play1S.WhiteS;
						im2.sprite = Play1S.BlackS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					}
				}
			}
			else if (transform.name == "Button13") {
				// Same steps for tiles 13 to 16, with NhomBi set to 13.
				for (int i = 13; i < 17; i++) {
					ButtonX = GameObject.Find ("Button" + i.ToString ());
					ImaX = ButtonX.GetComponent<Image> ();
					if (ImaX.sprite == Play1S.BlackS) {
						Play1S.Speed = 0;
						Play1S.KTChuyenNguoc = true;
						Play1S.MauBiBlink = Play1S.BlackS;
						Play1S.ButtonBiBlink ="Button"+ i.ToString ();
						Play1S.NhomBi = 13;
					}
				}
				if (Play1S.BienChayMau < Play1S.DoDaiBai - 1) {
					Play1S.BienChayMau += 1;
				} else {
					Play1S.BienChayMau = 0;
				}
				if (Play1S.MotHai [Play1S.BienChayMau] == 1) {
					for (int i = 13; i < 17; i++) {
						ButtonX = GameObject.Find ("Button" + i.ToString ());
						ImaX = ButtonX.GetComponent<Image> ();

						ImaX.sprite = Play1S.WhiteS;
					}
					RandX = Random.Range (13, 17);
					ButtonX = GameObject.Find ("Button" + RandX.ToString ());
					ImaX = ButtonX.GetComponent<Image> ();
					ImaX.sprite = Play1S.BlackS;
				} else {
					bt1 = GameObject.Find ("Button13");
					bt2 = GameObject.Find ("Button14");
					bt3 = GameObject.Find ("Button15");
					bt4 = GameObject.Find ("Button16");
					im1 = bt1.GetComponent<Image>();
					im2 = bt2.GetComponent<Image>();
					im3 = bt3.GetComponent<Image>();
					im4 = bt4.GetComponent<Image>();
					int ins = Random.Range (0,3);
					if (ins == 0) {
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.BlackS;
						im4.sprite = Play1S.WhiteS;
					} else if (ins == 1) {
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					} else if (ins == 2) {
						im1.sprite = Play1S.WhiteS;
						im2.sprite = Play1S.BlackS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					}
				}
			}
			else if (transform.name == "Button17") {
				// Same steps for tiles 17 to 20, with NhomBi set to 17. Button20 itself goes only
				// to the speed branch below, because Button17 does this group's repainting.
				for (int i = 17; i < 21; i++) {
					ButtonX = GameObject.Find ("Button" + i.ToString ());
					ImaX = ButtonX.GetComponent<Image> ();
					if (ImaX.sprite == Play1S.BlackS) {
						Play1S.Speed = 0;
						Play1S.KTChuyenNguoc = true;
						Play1S.MauBiBlink = Play1S.BlackS;
						Play1S.ButtonBiBlink ="Button"+ i.ToString ();
						Play1S.NhomBi = 17;
					}
				}
				if (Play1S.BienChayMau < Play1S.DoDaiBai - 1) {
					Play1S.BienChayMau += 1;
				} else {
					Play1S.BienChayMau = 0;
				}
				if (Play1S.MotHai [Play1S.BienChayMau] == 1) {
					for (int i = 17; i < 21; i++) {
						ButtonX = GameObject.Find ("Button" + i.ToString ());
						ImaX = ButtonX.GetComponent<Image> ();

						ImaX.sprite = Play1S.WhiteS;
					}
					RandX = Random.Range (17, 21);
					ButtonX = GameObject.Find ("Button" + RandX.ToString ());
					ImaX = ButtonX.GetComponent<Image> ();
					ImaX.sprite = Play1S.BlackS;
				} else {
					bt1 = GameObject.Find ("Button17");
					bt2 = GameObject.Find ("Button18");
					bt3 = GameObject.Find ("Button19");
					bt4 = GameObject.Find ("Button20");
					im1 = bt1.GetComponent<Image>();
					im2 = bt2.GetComponent<Image>();
					im3 = bt3.GetComponent<Image>();
					im4 = bt4.GetComponent<Image>();
					int ins = Random.Range (0,3);
					if (ins == 0) {
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.BlackS;
						im4.sprite = Play1S.WhiteS;
					} else if (ins == 1) {
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					} else if (ins == 2) {
						im1.sprite = Play1S.WhiteS;
						im2.sprite = Play1S.BlackS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					}
				}
			}
			else if (transform.name == "Button20") {
				// Speed rises only on every fourth contact of this one tile, so it grows in steps
				// and not on every pass.
				DemTangToc++;
				if (DemTangToc == 4) {
					DemTangToc = 0;
					// Both the cap and the step scale with screen height against 1920. At a height
					// of 1080 the cap is 1125 and the step is 61.875. The check comes before the
					// add, so a speed of 1100 becomes 1161.875, one step past the cap, and then
					// stops rising.
					if (Play1S.Speed < 2000f*Screen.height/1920f) {
						Play1S.Speed += 1100f*Screen.height/1920f * 0.1f;
					}
				}
			}
		}
	}
}
