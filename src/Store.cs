/*
 * Runs a store screen built from GUITextures. Start finds each texture by scene object name, sizes
 * it in pixels relative to the current screen, and queues a staggered set of iTween fades and
 * moves that slide the elements into viewport positions. It then calls checkLocks, which reads
 * PlayerPrefs and fades out the purchase buttons for items already owned. Update passes each left
 * mouse press to MovementControl, which hit-tests the press against the textures' screen
 * rectangles to load the menu scene, start a Google Play in-app purchase, or open a store search.
 */
using UnityEngine;

public class Store : MonoBehaviour {

	private GUITexture background;
	private GUITexture brsh;
	private GUITexture lboard;
	private GUITexture google;
	private GUITexture achiev;
	private GUITexture home;
	private GUITexture lvlcomtext;
	private GUITexture lvlcombox;
	private GUITexture next;
	private GUITexture title;
	private GUITexture mgames;
    private GUITexture fb;
    private GUITexture lvltext;
	private GUITexture noads;
	private GUITexture trucks;
	private GUITexture levels;
	private GUITexture lockTex1;
	private GUITexture lockTex2;
	private GUITexture lockTex3;
	/// <summary>
	/// Scratch results of buttoncalculations, overwritten on every call, so each button's Rect must
	/// be built from them right after its own call.
	/// </summary>
	private float xval;
	private float xdashval;
	private float ydashval;
	private float zval;
	private int nextlevel;
	/// <summary>
	/// Ownership flags set by checkLocks from PlayerPrefs; they start false, so an item counts as
	/// unowned until checkLocks runs at the end of Start.
	/// </summary>
	private bool isnoads = false;
	private bool islevelsunlocked = false;
	private bool istrucksunlocked = false;
	private bool onTimeclick;
	private bool mgamesclicked;

				#region Vector3
	/// <summary>
	/// Viewport positions (0 to 1 from the bottom-left) that the Start tweens move elements to;
	/// only x and y are passed to iTween, and for the panel elements only y, so their x comes from
	/// where they sit in the scene.
	/// </summary>
	Vector3 _lvlcomtxtpos = new Vector3 (0.42f, 0.7f, 1f);
	Vector3 _noadspos = new Vector3 (0.11f, 0.26f, 1);
	Vector3 _truckspos = new Vector3 (0.38f, 0.26f, 1);
	Vector3 _levelspos = new Vector3 (0.65f, 0.26f, 1);
	Vector3 _lock1pos = new Vector3 (0.15f, 0.22f, 2);
	Vector3 _lock2pos = new Vector3 (0.43f, 0.22f, 2);
	Vector3 _lock3pos = new Vector3 (0.70f, 0.22f, 1);
	Vector3 _homepos = new Vector3 (0.02f, 0.07f, 1);
	Vector3 _mgamespos = new Vector3 (0.77f, 0.07f, 1);
	Vector3 _titlePos = new Vector3 (0.12f, 0.6f, 1);
	Vector3 _lvlcomboxpos = new Vector3 (0.01f, 0.079f, 1);
	Vector3 _nextpos = new Vector3 (0.44f, 0.075f, 1);
	Vector3 _fbpos = new Vector3 (0.15f, 0.06f, 1);
	Vector3 _lvltxtpos = new Vector3 (0.06f, 0.75f, 1);
	Vector3 _lboardpos = new Vector3 (0.01f, 0, 1);
	Vector3 _googlepos = new Vector3 (0.632f, 0.09f, 1);
	Vector3 _achpos = new Vector3 (0.1f, 0, 1);
	Vector3 _brshpos = new Vector3 (0.2f, 0.2f, 1);
	#endregion

	void Start () {
		background = GameObject.Find ("BG").guiTexture;
		// The background is stretched to cover the whole screen in pixels.
		background.pixelInset = new Rect (0f, 0, Screen.width, Screen.height);
						#region button calculations for 1280x720

		lvlcomtext = GameObject.Find ("lvltext").guiTexture;
		// The size is read from the inset the texture had in the scene, so it must be taken before
		// the inset is overwritten on the next line; the result is width * Screen.width / 1280 by
		// height * Screen.width / 1280 (see buttoncalculations), so buttons keep their art's
		// aspect ratio.
		buttoncalculations (lvlcomtext.pixelInset.width, lvlcomtext.pixelInset.height, 1280f, 480f);
		lvlcomtext.pixelInset = new Rect (0, 0, Screen.width / ydashval, Screen.width / zval);
		
		noads = GameObject.Find ("Noads").guiTexture;
		buttoncalculations (noads.pixelInset.width, noads.pixelInset.height, 1280f, 480f);
		noads.pixelInset = new Rect (0, 0, Screen.width / ydashval, Screen.width / zval);
		
		trucks = GameObject.Find ("trucks").guiTexture;
		buttoncalculations (trucks.pixelInset.width, trucks.pixelInset.height, 1280f, 480f);
		trucks.pixelInset = new Rect (0, 0, Screen.width / ydashval, Screen.width / zval);
		
		levels = GameObject.Find ("levels").guiTexture;
		buttoncalculations (levels.pixelInset.width, levels.pixelInset.height, 1280f, 480f);
		levels.pixelInset = new Rect (0, 0, Screen.width / ydashval, Screen.width / zval);
		
		lockTex1 = GameObject.Find ("lock1").guiTexture;
		buttoncalculations (lockTex1.pixelInset.width, lockTex1.pixelInset.height, 1280f, 480f);
		lockTex1.pixelInset = new Rect(0,0,Screen.width / ydashval, Screen.width / zval);
		
		lockTex2 = GameObject.Find("lock2").guiTexture;
		buttoncalculations (lockTex2.pixelInset.width, lockTex2.pixelInset.height, 1280f, 480f);
		lockTex2.pixelInset = new Rect(0,0,Screen.width / ydashval, Screen.width / zval);
		
		lockTex3 = GameObject.Find("lock3").guiTexture;
		buttoncalculations (lockTex3.pixelInset.width, lockTex3.pixelInset.height, 1280f, 480f);
		lockTex3.pixelInset = new Rect(0,0,Screen.width / ydashval, Screen.width / zval);
		
		home = GameObject.Find ("home").guiTexture;
		buttoncalculations (home.pixelInset.width, home.pixelInset.height, 1280f, 480f);
		home.pixelInset = new Rect (0, 0, Screen.width / ydashval, Screen.width / zval);

		mgames = GameObject.Find ("mgames").guiTexture;
		buttoncalculations (mgames.pixelInset.width, mgames.pixelInset.height, 1280f, 480f);
		mgames.pixelInset = new Rect (0, 0, Screen.width / ydashval, Screen.width / zval);
		#endregion

		#region NONbutton calculations
		// Non-button elements take fixed fractions of the screen, so their aspect ratio follows
		// the screen's rather than the art's.
		brsh = GameObject.Find("completetext").guiTexture;
		
		brsh.pixelInset = new Rect(0,0,Screen.width/1.75f, Screen.height/2);
		
		title = GameObject.Find("title").guiTexture;
		title.pixelInset = new Rect(0,0,Screen.width/4, Screen.height/10);
		
		fb = GameObject.Find("facebook").guiTexture;
		fb.pixelInset = new Rect(0,0, Screen.width/5, Screen.height/8);
		
		lvlcombox = GameObject.Find("innerbox").guiTexture;
		lvlcombox.pixelInset = new Rect(0,0, Screen.width/1.35f, Screen.height/1.1f);
		
		lvltext = GameObject.Find("leveltext").guiTexture;
		lvltext.pixelInset = new Rect(0, 0, Screen.width/2.9f, Screen.height/5.5f);
		
		lboard = GameObject.Find("lBorad").guiTexture;
		// Both sides use Screen.width, so this element and achiev keep a fixed 7.5 : 13
		// width-to-height ratio on any screen shape.
		lboard.pixelInset = new Rect(0,0, Screen.width / 13, Screen.width / 7.5f);
		
		google = GameObject.Find("google").guiTexture;
		google.pixelInset = new Rect(0,0, Screen.width / 5, Screen.width /12);
		
		achiev = GameObject.Find("Achievements").guiTexture;
		achiev.pixelInset = new Rect(0,0, Screen.width / 13, Screen.width / 7.5f);
		#endregion

						#region FadeIN at Start
		// Intro timeline: background at 0 s, the heading at 0.3 s, purchase buttons at 0.7, 0.9
		// and 1.2 s with each lock arriving 0.7 s after its button, the panel and its contents at
		// 1 s, and home and more-games last at 2 and 2.2 s.
		iTween.FadeTo(lvlcomtext.gameObject, iTween.Hash ("alpha", 1, "time", 0.3, "delay", 0.3, "easetype", "easeOutQuint"));
		// A GUITexture's drawn size is its transform scale times the screen plus its pixelInset,
		// so scaling to zero leaves only the pixel size set above.
		iTween.ScaleTo(lvlcomtext.gameObject, iTween.Hash("x", 0,"y", 0, "time", 0.4, "delay", 0.3, "easetype", "easeOutQuint"));

		//----------purchase buttons-------
		iTween.MoveTo(noads.gameObject, iTween.Hash("x", _noadspos.x,"y", _noadspos.y, "time", 0.7, "delay", 0.7, "easetype", "easeOutQuint"));
		iTween.MoveTo(lockTex1.gameObject, iTween.Hash("x", _lock1pos.x,"y", _lock1pos.y, "time", 0.7, "delay", 1.4, "easetype", "easeOutQuint"));

		iTween.MoveTo(trucks.gameObject, iTween.Hash("x", _truckspos.x,"y", _truckspos.y, "time", 0.7, "delay", 0.9, "easetype", "easeOutQuint"));
		iTween.MoveTo(lockTex2.gameObject, iTween.Hash("x", _lock2pos.x,"y", _lock2pos.y, "time", 0.7, "delay", 1.6, "easetype", "easeOutQuint"));

		iTween.MoveTo(levels.gameObject, iTween.Hash("x", _levelspos.x,"y", _levelspos.y, "time", 0.7, "delay", 1.2, "easetype", "easeOutQuint"));
		iTween.MoveTo(lockTex3.gameObject, iTween.Hash("x", _lock3pos.x,"y", _lock3pos.y, "time", 0.7, "delay", 1.8, "easetype", "easeOutQuint"));

		//---------a-buttons---------
		iTween.MoveTo(home.gameObject, iTween.Hash("x", _homepos.x, "y", _homepos.y, "time", 0.4, "delay", 2, "easetype", "easeOutQuint"));
		iTween.MoveTo(mgames.gameObject, iTween.Hash("x", _mgamespos.x, "y", _mgamespos.y, "time", 0.4, "delay", 2.2, "easetype", "easeOutQuint"));

		//------show UI---------
		iTween.FadeTo(background.gameObject, iTween.Hash("alpha", 1, "time", .5, "delay", 0, "easetype", "easeincubic"));
		iTween.MoveTo(lvlcombox.gameObject, iTween.Hash("y", _lvlcomboxpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo(fb.gameObject, iTween.Hash("y", _fbpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo(lvltext.gameObject, iTween.Hash("y", _lvltxtpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo(lboard.gameObject, iTween.Hash("y", _lboardpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo(google.gameObject, iTween.Hash("y", _googlepos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo(achiev.gameObject, iTween.Hash("y", _achpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo(brsh.gameObject, iTween.Hash("y", _brshpos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
						#endregion
		// Runs right after the tweens are queued, so the fade-outs of owned items overlap the
		// intro moves.
		checkLocks ();
		onTimeclick = false;
	}

	/// <summary>
	/// Acts only on the frame the left button goes down, so holding the button does not repeat a
	/// purchase request.
	/// </summary>
	void Update () {
		if (Input.GetMouseButtonDown (0))
		{
			MovementControl (Input.mousePosition);
		}
	}

	#region Button calculations
	void xfun(float buttonwidth, float buttonheight)
	{
		xval = buttonwidth / buttonheight;
	}
	
	void xdashfun(float buttonwidth, float pageres, float minscreen)
	{
		xdashval = buttonwidth * minscreen / pageres;
	}
	
	void ydashfun(float minscreen, float xdashval)
	{
		ydashval = minscreen / xdashval;
	}
	
	void zfun()
	{
		zval = xval * ydashval;
	}
	
	/// <summary>
	/// Chains the four helpers in order, each reading the field the previous one wrote. Traced:
	/// ydashval = minscreen / (buttonwidth * minscreen / pageres) = pageres / buttonwidth, and zval
	/// = (buttonwidth / buttonheight) * ydashval = pageres / buttonheight. For a 256x128 texture
	/// with pageres 1280 on a 1920-wide screen, ydashval is 5 and zval is 10, giving a 384x192
	/// Rect.
	/// </summary>
	void buttoncalculations(float buttonwidth , float buttonheight ,  float pageres , float minscreen)
	{
		xfun (buttonwidth , buttonheight);
		xdashfun (buttonwidth , pageres , minscreen);
		ydashfun (minscreen, xdashval);
		zfun ();
	}
	#endregion

						#region Input Control
	/// <summary>
	/// Each check is a separate if, so one press is tested against every element; a Menu load does
	/// not stop the later checks in the same call. GetScreenRect and Input.mousePosition both
	/// measure pixels from the bottom-left corner.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		if (home.GetScreenRect().Contains(position))
		{
			Application.LoadLevel ("Menu");
		}
		// A purchase starts only while the matching lock texture is active in the hierarchy; the
		// three buttons map to allSkus indices 0, 1 and 2 in that order.
		if (noads.GetScreenRect().Contains(position) && lockTex1.gameObject.activeInHierarchy)
		{
			print("noads");
			GoogleIAB.purchaseProduct(IGamesInApps.Instance.allSkus[0]);

			if (!onTimeclick && !isnoads)
			{
				onTimeclick = true;
			}
		}
		if (trucks.GetScreenRect().Contains(position) && lockTex2.gameObject.activeInHierarchy)
		{
			print("noads");
			GoogleIAB.purchaseProduct(IGamesInApps.Instance.allSkus[1]);

			if (!onTimeclick && !istrucksunlocked)
			{
				onTimeclick = true;
			}
		}
		if (levels.GetScreenRect().Contains(position) && lockTex3.gameObject.activeInHierarchy)
		{
			print("noads");
			GoogleIAB.purchaseProduct(IGamesInApps.Instance.allSkus[2]);

			if (!onTimeclick && !islevelsunlocked)
			{
				onTimeclick = true;
			}
		}

		// Opens a Play Store search through the market URL scheme.
		if (mgames.GetScreenRect().Contains(position) && !mgamesclicked)
		{
			print("mg");
			Application.OpenURL("market://search?q=pub:The Game Company"); 
		}
	}
	#endregion

	/// <summary>
	/// Unset keys read as an empty string or 0, so on a fresh install every item shows as unowned.
	/// Owned items are only faded to alpha 0 over 1 s; their objects and locks stay active, so this
	/// does not change the hit-testing in MovementControl.
	/// </summary>
	void checkLocks()
	{
		if(PlayerPrefs.GetString(gameEnum.NoAds) == "true")
		{
			isnoads = true;
			iTween.FadeTo(GameObject.Find("Noads"), iTween.Hash("alpha", 0f, "time", 1f, "dealy", 0.01f, "easetype", "easeOutExpo"));
			
		}
		
		// Levels count as owned once the stored unlocked count is at least 10, for example 10 or
		// 12 but not 9.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10)
		{
			iTween.FadeTo(GameObject.Find("levels"), iTween.Hash("alpha", 0f, "time", 1f, "dealy", 0.01f, "easetype", "easeOutExpo"));
			islevelsunlocked = true;
		}
		
		// Trucks count as owned only when all four keys for trucks 2 to 5 hold exactly the string
		// true; any single missing key keeps the button visible.
		if(PlayerPrefs.GetString(gameEnum.Truck2UnLocked) == "true" &&
		   PlayerPrefs.GetString(gameEnum.Truck3UnLocked) == "true" &&
		   PlayerPrefs.GetString(gameEnum.Truck4UnLocked) == "true" &&
		   PlayerPrefs.GetString(gameEnum.Truck5UnLocked) == "true")
		{
			iTween.FadeTo(GameObject.Find("trucks"), iTween.Hash("alpha", 0f, "time", 1f, "dealy", 0.01f, "easetype", "easeOutExpo"));
			istrucksunlocked = true;
		}
	}



}
