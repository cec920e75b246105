/*
 * Drives the menu, gameplay, game-over, shop and info screens of a swipe game. It switches
 * GameObjects on and off, sets animation states on their UI_Animation, Logo_Animation and
 * ScreenFader components, and starts short coroutines that stagger when buttons and swipe input
 * come back. Score, round coins, coin bank and game speed live in static fields, so they outlast
 * this component, while best score, coin bank and color choice are read from and written to
 * PlayerPrefs. Slot 0 of every color array is the live color: Awake copies a palette into it,
 * ColorState tweens it, and Update pushes it into materials and UI while colorUpdate is 1. The
 * round order is Play, then CheckPoint for each point, then GameOver, then Restart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Needs AudioSource, AudioListener, Audio and ADV components on this same GameObject, because
/// several methods fetch them with GetComponent on this object.
/// </summary>
public class GUIManager : MonoBehaviour {

	[Header("Main Screen") ]
	public GameObject play;
	public GameObject circleSwipe;
	public GameObject bestScore;
	public GameObject shop; 
	public GameObject star;
	public GameObject sound;
	public GameObject rating;
	public GameObject info; 
	public GameObject info_btn;
	public GameObject circleMoney;
	/// <summary>
	/// Start loads this from the "BestScoreSave" key, and it is raised only when a round's
	/// countValue is strictly greater.
	/// </summary>
	public int bestScoreValue = 0;
	public Text bestScoreText;
	/// <summary>
	/// Static coin bank. CheckPoint and GetCoins add to it, and it is written to "CircleMoneySave"
	/// by GetCoins and GameOver.
	/// </summary>
	public static int circleMoneyValue = 0; 
	public Text circleMoneyText; 
	public GameObject circleMoneyBank;

	[Header("Screen Fader") ]
	public GameObject startFader;
	public Color startFaderIOS;
	public Color startFaderAndroid;

	[Header("GamePlay Screen") ]
	public GameObject count;
	public GameObject circleMoneyCount;
	public GameObject circleMoneyCountNum;
	/// <summary>
	/// Coins earned in the current round, shown with a leading "+". Play resets it to 0.
	/// </summary>
	public static int circleMoneyCountValue = 0;
	public Text circleMoneyCountText;
	/// <summary>
	/// Points scored in the current round. It is static, so Start shows the last value after a
	/// scene reload. Play resets it to 0 and Restart does not.
	/// </summary>
	public static int countValue = 0;
	public Text countText;
	public Text bestText;

	[Header("GameOver Screen") ]
	public GameObject like;
	public GameObject noAds;
	public GameObject share;
	public GameObject rating_go;
	public GameObject best;
	public GameObject restartTap;

	[Header("Info Window") ]
	public GameObject infoWindow;
	public GameObject infoScreenFader;
	public GameObject infoTapClose;

	[Header("Shop") ]
	public GameObject shopScreen;
	public GameObject shopClose;
	public GameObject backgroundShop;	
	public GameObject scrollView;

	[Header("Star") ]
	public string urlAppStore;
	public string urlGooglePlay;

	[Header("Like") ]
	public string facebook_URL;	

	[Header("Game Objects") ]
	public GameObject sphereGenerate;
	public GameObject mainCamera;

	[Header("Other") ]
	public static float speedGame;
	public GameObject circleFXStart;
	/// <summary>
	/// Latch that lets GameOver play its sound once, until Restart sets it back to 0.
	/// </summary>
	public int audioGameOver = 0;

	[Header("Buttons") ]
	public GameObject soundIcon;
    public Sprite soundOn;
    public Sprite soundOff;

    [Header("Loading IAP") ]
	public GameObject loading_screen;
    public GameObject iap_manager;

    [Header("Materials") ]
	public Material background_mtl;
	public Material circle1_mtl;
	public Material circle2_mtl;
	public Material circleMoney1_mtl;
	public Material circleMoney2_mtl;
	public Material circleFX1_mtl;
	public Material circleFX2_mtl;
	public Material sphere1_mtl;
	public Material sphere2_mtl;	
	public Material sphereFX1_mtl;
	public Material sphereFX2_mtl;

	[Header("Colors") ]
	public static int colorID = 0;
    /// <summary>
    /// Set to 1 while Update should copy the live colors into materials and UI every frame.
    /// ColorState sets it, and Update clears it once colorUpdateTime has passed.
    /// </summary>
    public int colorUpdate = 0;
    /// <summary>
    /// Duration in seconds of each color tween that ColorState starts.
    /// </summary>
    public float timeColor;
    public float colorUpdateTime = 0.0f;
    public int num;
    /// <summary>
    /// Palette ids that Restart picks from at random when Shop.colorCheck is 0. With the default
    /// single entry, Restart always picks palette 1.
    /// </summary>
    public List<int> nums = new List<int>() {1};

    [Header("Background") ]
    public Color[] background_color1; 
	public Color[] background_color2;

	[Header("Circle 1") ]
	public Color[] circle1_color1; 
	public Color[] circle1_color2;

	[Header("Circle 2") ]
	public Color[] circle2_color1; 
	public Color[] circle2_color2;

	[Header("Sphere 1") ]
	public Color[] sphere1_color1; 
	public Color[] sphere1_color2;

	[Header("Sphere 2") ]
	public Color[] sphere2_color1; 
	public Color[] sphere2_color2;

	[Header("Circle FX") ]
	public Color[] circleFX1_color;
	public Color[] circleFX2_color;

	[Header("Sphere FX") ]
	public Color[] sphereFX1_color;
	public Color[] sphereFX2_color;

	[Header("CircleMoney 1") ]
	public Color[] circleMoney1_color1;
	public Color[] circleMoney1_color2;

	[Header("CircleMoney 2") ]
	public Color[] circleMoney2_color1;
	public Color[] circleMoney2_color2;

	[Header("UI") ]
	public Color[] play_color; 
	public Color[] circleSwipe_color; 
	public Color[] roundButton_color; 
	public Color[] count_color; 
	public Color[] bankMoney_color; 
	public Color[] info_color; 
	public Color[] bestScore_color; 

	void Awake () {
		// The fader tint comes from the Android color here. StartGame turns this fader off three
		// seconds after Start.
		startFader.GetComponent<ScreenFader>().colorFade = startFaderAndroid;

		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run, or a stored 0, falls
		// back to palette 1.
		if(PlayerPrefs.GetInt("checkColor") == 0) {			
			colorID = 1;
		}
		else colorID = PlayerPrefs.GetInt("checkColor");

		//Colors
		background_color1[0] = background_color1[colorID]; 
		// Copying the chosen palette into slot 0 applies it at once, without a tween. For example,
		// with colorID 3, background_color1[0] becomes background_color1[3].
		background_color2[0] = background_color2[colorID];
		circle1_color1[0] = circle1_color1[colorID]; 
		circle1_color2[0] = circle1_color2[colorID];
		circle2_color1[0] = circle2_color1[colorID]; 
		circle2_color2[0] = circle2_color2[colorID];
		sphere1_color1[0] = sphere1_color1[colorID]; 
		sphere1_color2[0] = sphere1_color2[colorID];
		sphere2_color1[0] = sphere2_color1[colorID]; 
		sphere2_color2[0] = sphere2_color2[colorID];
		circleFX1_color[0] = circleFX1_color[colorID]; 
		circleFX2_color[0] = circleFX2_color[colorID];
		sphereFX1_color[0] = sphereFX1_color[colorID]; 
		sphereFX2_color[0] = sphereFX2_color[colorID];
		circleMoney1_color1[0] = circleMoney1_color1[colorID];
		circleMoney1_color2[0] = circleMoney1_color2[colorID];
		circleMoney2_color1[0] = circleMoney2_color1[colorID]; 
		circleMoney2_color2[0] = circleMoney2_color2[colorID];
		play_color[0] = play_color[colorID];
		// The play button's fader takes the palette entry directly rather than going through slot
		// 0.
		play.GetComponent<ScreenFader>().colorFade = play_color[colorID];
		circleSwipe_color[0] = circleSwipe_color[colorID]; 
		roundButton_color[0] = roundButton_color[colorID];
		count_color[0] = count_color[colorID]; 
		bankMoney_color[0] = bankMoney_color[colorID]; 
		info_color[0] = info_color[colorID]; 
		bestScore_color[0] = bestScore_color[colorID]; 

		//Materials
		background_mtl.SetColor ("_Color", background_color1[0]); 
		// The background material uses _Color and _Color2. The circle, sphere and coin materials
		// use _TopColor and _BottomColor, and the FX materials also get _Color below. Update
		// repeats this same block while a color change runs.
		background_mtl.SetColor ("_Color2", background_color2[0]);
		circle1_mtl.SetColor ("_TopColor", circle1_color1[0]); 
		circle1_mtl.SetColor ("_BottomColor", circle1_color2[0]);
		circle2_mtl.SetColor ("_TopColor", circle2_color1[0]); 
		circle2_mtl.SetColor ("_BottomColor", circle2_color2[0]);
		circle2_mtl.SetColor ("_TopColor", circle2_color1[0]); 
		circle2_mtl.SetColor ("_BottomColor", circle2_color2[0]);
		sphere1_mtl.SetColor ("_TopColor", sphere1_color1[0]); 
		sphere1_mtl.SetColor ("_BottomColor", sphere1_color2[0]);
		sphere2_mtl.SetColor ("_TopColor", sphere2_color1[0]); 
		sphere2_mtl.SetColor ("_BottomColor", sphere2_color2[0]);
		circleMoney1_mtl.SetColor ("_TopColor", circleMoney1_color1[0]);
		circleMoney1_mtl.SetColor ("_BottomColor", circleMoney1_color2[0]);
		circleMoney2_mtl.SetColor ("_TopColor", circleMoney2_color1[0]);
		circleMoney2_mtl.SetColor ("_BottomColor", circleMoney2_color2[0]);
		circleFX1_mtl.SetColor ("_TopColor", circleMoney1_color1[0]);
		circleFX2_mtl.SetColor ("_BottomColor", circleMoney1_color2[0]);

		//CircleFX
		circleFX1_mtl.SetColor ("_Color", circleFX1_color[0]);
		circleFX2_mtl.SetColor ("_Color", circleFX2_color[0]);

		//SphereFX
		sphereFX1_mtl.SetColor ("_Color", sphereFX1_color[0]);
		sphereFX2_mtl.SetColor ("_Color", sphereFX2_color[0]);

		//UI Colors
		circleSwipe.GetComponent<Text>().color = circleSwipe_color[0];
		// Text colors and round-button image colors come from the live slot-0 values. This matches
		// the UI block in Update, so a fresh load and a finished tween give the same result.
		bestScore.GetComponent<Text>().color = bestScore_color[0];
		circleMoneyBank.GetComponent<Text>().color = bankMoney_color[0];
		count.GetComponent<Text>().color = count_color[0];
		circleMoneyCountNum.GetComponent<Text>().color = count_color[0];
		bestScore.GetComponent<Text>().color = bestScore_color[0];
		best.GetComponent<Text>().color = count_color[0];
		shop.GetComponent<Image>().color = roundButton_color[0];
		star.GetComponent<Image>().color = roundButton_color[0];
		sound.GetComponent<Image>().color = roundButton_color[0];
		rating.GetComponent<Image>().color = roundButton_color[0];
		like.GetComponent<Image>().color = roundButton_color[0];
		noAds.GetComponent<Image>().color = roundButton_color[0];
		share.GetComponent<Image>().color = roundButton_color[0];
		rating_go.GetComponent<Image>().color = roundButton_color[0];
		info.GetComponent<Image>().color = info_color[0];
		backgroundShop.GetComponent<Image>().color = roundButton_color[0];
	}

	void Start () {	
		// Caps the frame rate at 60 and keeps the screen from sleeping.
		Application.targetFrameRate = 60; 
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// StartGame waits three seconds before touching any UI, so the saved values loaded just
		// below are already in place when the menu animates in.
		StartCoroutine (StartGame ());

		//bestScoreValue
		bestScoreValue = PlayerPrefs.GetInt("BestScoreSave");
		circleMoneyValue = PlayerPrefs.GetInt("CircleMoneySave");

		//Audiosource
		if (Audio.audioSwitch == 0) {
			// Audio.audioSwitch 0 means sound on and 1 means off. Any other value matches neither
			// branch, and the components keep their scene settings.
			soundIcon.GetComponent<Image>().sprite = soundOn; 
			this.GetComponent<AudioSource>().enabled = true;
			this.GetComponent<AudioListener>().enabled = true;
		} 
		if (Audio.audioSwitch == 1) { 
			soundIcon.GetComponent<Image>().sprite = soundOff; 
			this.GetComponent<AudioSource>().enabled = false;
			this.GetComponent<AudioListener>().enabled = false;
		}

		// The saved best score is reported to the leaderboard on every start.
		AppAdvisory.social.LeaderboardManager.ReportScore(bestScoreValue);

		// Because speedGame is static, this clamp keeps a leftover value between 1 and 2.1 times
		// normal speed. With speedGame 0 the result is 1.
		Time.timeScale = Mathf.Clamp (1 + speedGame, 1, 2.1f);
		countText.text = countValue.ToString ();
		circleMoneyText.text = circleMoneyValue.ToString ();
		circleMoneyCountText.text = ("+") + circleMoneyCountValue.ToString(); 
		bestScoreText.text = "BEST SCORE: " + bestScoreValue.ToString();

		//Bests
		if (countValue > bestScoreValue) { 
			// Only a strictly higher count saves a new best under "BestScoreSave".
			bestScoreValue = countValue;
			PlayerPrefs.SetInt("BestScoreSave", bestScoreValue); 
			bestText.text = "NEW RECORD";
		}
		// A lower count shows the stored best. An equal count matches neither test, so bestText
		// keeps its previous text.
		if (countValue < bestScoreValue) { 
			bestText.text = "BEST " + bestScoreValue.ToString(); 
		}
	}

	void Update () {			
		// The tweens started in ColorState only change array entries, so the new colors become
		// visible only while this case 1 copies slot 0 into every material and UI element each
		// frame. Once Time.time passes colorUpdateTime, colorUpdate drops back to 0 and the
		// copying stops.
		switch(colorUpdate) {
		case 0: 			
			break;
		case 1:
			//Materials
			background_mtl.SetColor ("_Color", background_color1[0]); 
			background_mtl.SetColor ("_Color2", background_color2[0]);
			circle1_mtl.SetColor ("_TopColor", circle1_color1[0]); 
			circle1_mtl.SetColor ("_BottomColor", circle1_color2[0]);
			circle2_mtl.SetColor ("_TopColor", circle2_color1[0]); 
			circle2_mtl.SetColor ("_BottomColor", circle2_color2[0]);
			circle2_mtl.SetColor ("_TopColor", circle2_color1[0]); 
			circle2_mtl.SetColor ("_BottomColor", circle2_color2[0]);
			sphere1_mtl.SetColor ("_TopColor", sphere1_color1[0]); 
			sphere1_mtl.SetColor ("_BottomColor", sphere1_color2[0]);
			sphere2_mtl.SetColor ("_TopColor", sphere2_color1[0]); 
			sphere2_mtl.SetColor ("_BottomColor", sphere2_color2[0]);
			circleMoney1_mtl.SetColor ("_TopColor", circleMoney1_color1[0]);
			circleMoney1_mtl.SetColor ("_BottomColor", circleMoney1_color2[0]);
			circleMoney2_mtl.SetColor ("_TopColor", circleMoney2_color1[0]);
			circleMoney2_mtl.SetColor ("_BottomColor", circleMoney2_color2[0]);
			circleFX1_mtl.SetColor ("_TopColor", circleMoney1_color1[0]);
			circleFX2_mtl.SetColor ("_BottomColor", circleMoney1_color2[0]);

			//Circle FX
			circleFX1_mtl.SetColor ("_Color", circleFX1_color[0]);
			circleFX2_mtl.SetColor ("_Color", circleFX2_color[0]);

			//Sphere FX
			sphereFX1_mtl.SetColor ("_Color", sphereFX1_color[0]);
			sphereFX2_mtl.SetColor ("_Color", sphereFX2_color[0]);

			//UI Colors
			circleSwipe.GetComponent<Text>().color = circleSwipe_color[0];
			bestScore.GetComponent<Text>().color = bestScore_color[0];
			circleMoneyBank.GetComponent<Text>().color = bankMoney_color[0];
			count.GetComponent<Text>().color = count_color[0];
			circleMoneyCountNum.GetComponent<Text>().color = count_color[0];
			bestScore.GetComponent<Text>().color = bestScore_color[0];
			best.GetComponent<Text>().color = count_color[0];
			shop.GetComponent<Image>().color = roundButton_color[0];
			star.GetComponent<Image>().color = roundButton_color[0];
			sound.GetComponent<Image>().color = roundButton_color[0];
			rating.GetComponent<Image>().color = roundButton_color[0];
			like.GetComponent<Image>().color = roundButton_color[0];
			noAds.GetComponent<Image>().color = roundButton_color[0];
			share.GetComponent<Image>().color = roundButton_color[0];
			rating_go.GetComponent<Image>().color = roundButton_color[0];
			info.GetComponent<Image>().color = info_color[0];
			backgroundShop.GetComponent<Image>().color = roundButton_color[0];

			//reset
			if(Time.time > colorUpdateTime) { colorUpdate = 0; }			
			break;
		}
	}

	void LateUpdate () {
		// Unity reports the Android back button as Escape, so releasing it opens a native yes/no
		// exit dialog. Each release creates a new dialog and a new handler subscription.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			MobileNativeDialog dialog = new MobileNativeDialog ("Circle Swipe", "Do you want to exit?");
			dialog.OnComplete += OnDialogClose;
		}
	}

	void Dismiss(){
		Debug.Log ("DIALOG DISMISS");
		MNAndroidNative.dismissDialog ();
	}

	void OnPreloaderTimeOut(){
		MNP.HidePreloader ();
	}

	/// <summary>
	/// The game quits only on YES. NO just logs and the game keeps running.
	/// </summary>
	void OnDialogClose(MNDialogResult result) {
		//parsing result
		switch(result) {
		case MNDialogResult.YES:
			Debug.Log("Yes button pressed");
			Application.Quit();
			break;
		case MNDialogResult.NO:
			Debug.Log("No button pressed");
			break;
		}
	}

	void OnMessageClose() {
		new MobileNativeMessage("Result", "Message Closed");
	}

	//Outlay	
	public void Outlay() {
		// Only refreshes the bank label from circleMoneyValue. The caller must change the value
		// first, and nothing is saved here.
		circleMoneyText.text = circleMoneyValue.ToString(); 
	}

	//CheckPoint
	public void CheckPoint() {
		// Each point speeds the game by 0.01. Time.timeScale reaches 2.0 after 100 points and
		// stops at the 2.35 cap after about 135.
		speedGame = speedGame + 0.01f;
		countValue = countValue + 1;		
		// Every fifth point adds one coin to both the round counter and the bank. Going from 9 to
		// 10 gives 10 % 5 == 0, so both counters rise by 1. The bank is not saved until GameOver.
		if(countValue % 5 == 0) { 
			circleMoneyCountValue = circleMoneyCountValue + 1; 
			circleMoneyValue = circleMoneyValue + 1;
		}

		// This cap is 2.35, higher than the 2.1 used in Start, Play, GameOver and Restart.
		Time.timeScale = Mathf.Clamp (1 + speedGame, 1, 2.35f);
		countText.text = countValue.ToString();
		circleMoneyText.text = circleMoneyValue.ToString(); 
		circleMoneyCountText.text = ("+") + circleMoneyCountValue.ToString(); 
	}

	//GetCoins
	public void GetCoins() {
		// Adds a fixed 20 coins and saves the bank at once, unlike CheckPoint, which leaves saving
		// to GameOver.
		circleMoneyValue = circleMoneyValue + 20; 
		circleMoneyText.text = circleMoneyValue.ToString(); 
		PlayerPrefs.SetInt("CircleMoneySave", circleMoneyValue);
	}

	//Play
	public void Play() {	 	
		//Scale
		play.GetComponent<ScreenFader>().state = 0;
		// The play button is disabled before it grows to five times its size over half a second.
		// It ignores taps until PlayButtonActive enables it again after a Restart.
		play.GetComponent<Button>().enabled = false;
		play.transform.DOScale(new Vector3(5, 5, 5), 0.5f);
		//"CircleSwipe"
		circleSwipe.GetComponent<Logo_Animation>().state = 2;
		//info		
		info.GetComponent<UI_Animation>().state = 0; 
		// Each menu button gets animation state 0 with its Button disabled. StartGame and Restart
		// set the same buttons to state 1.
		info_btn.GetComponent<Button>().enabled = false; 
		info.GetComponent<UI_Animation>().enabled = true;
		//shop
		shop.GetComponent<UI_Animation>().state = 0;
		shop.GetComponent<Button>().enabled = false;
		shop.GetComponent<UI_Animation>().enabled = true;
		//star
		star.GetComponent<UI_Animation>().state = 0;
		star.GetComponent<Button>().enabled = false;
		star.GetComponent<UI_Animation>().enabled = true;
		//sound
		sound.GetComponent<UI_Animation>().state = 0;
		sound.GetComponent<Button>().enabled = false;
		sound.GetComponent<UI_Animation>().enabled = true;
		//rating
		rating.GetComponent<UI_Animation>().state = 0;
		rating.GetComponent<Button>().enabled = false;
		rating.GetComponent<UI_Animation>().enabled = true;
		//Best score
		bestScore.GetComponent<UI_Animation>().state = 0;
		bestScore.GetComponent<UI_Animation>().enabled = true;			
		//Count		
		count.GetComponent<UI_Animation>().enabled = true; 
		// The score counter and round-coin counter are switched on with state 1. Their values are
		// cleared just below, before the labels are refreshed.
		count.GetComponent<UI_Animation>().state = 1; 
		count.SetActive(true);
		circleMoneyCount.GetComponent<UI_Animation>().enabled = true; 
		circleMoneyCount.GetComponent<UI_Animation>().state = 1; 
		circleMoneyCount.SetActive(true);
		//Count null
		countValue = 0;
		// Both counters must be cleared here because they are static and still hold the previous
		// round's values through GameOver and Restart.
		circleMoneyCountValue = 0; 
		//SphereGenerate		
		sphereGenerate.SetActive(true);
		//Swipe active
		StartCoroutine (SwipeDetectorActive ());
		//Color
		if(colorID == 0) { colorID = Random.Range(0, 8); }
		//Close Shop
		shopScreen.GetComponent<UI_Animation>().state = 0;
		// The shop screen is animated out and its close control hidden whether or not the shop was
		// open.
		shopScreen.GetComponent<UI_Animation>().enabled = true;
		shopClose.SetActive(false);
		//GamePlay
		Time.timeScale = Mathf.Clamp (1 + speedGame, 1, 2.1f);
		// Just above, an unset colorID is drawn with Random.Range over ints, which excludes the
		// upper bound, giving 0 to 7. Only the index changes there; ColorState is not called.
		countText.text = countValue.ToString ();
		circleMoneyText.text = circleMoneyValue.ToString ();
		circleMoneyCountText.text = ("+") + circleMoneyCountValue.ToString(); 
		GetComponent<ADV> ().GetCoinsClose ();
}
	
	//GameOver
	public void GameOver() {
		// Resetting speedGame first makes the timeScale set below come out at exactly 1.
		speedGame = 0; 
		//Title
		circleSwipe.GetComponent<Logo_Animation>().state = 1;
		//like
		like.GetComponent<UI_Animation>().state = 1; 
		// The game-over buttons are activated with animation state 1. Restart later sets them to
		// state 0.
		like.SetActive(true);
		//noAds
		noAds.GetComponent<UI_Animation>().state = 1; 
		noAds.SetActive(true);
		//share
		share.GetComponent<UI_Animation>().state = 1; 
		share.SetActive(true);
		//rating go
		rating_go.GetComponent<UI_Animation>().state = 1; 
		rating_go.SetActive(true);
		//Best score
		best.GetComponent<UI_Animation>().state = 1; 
		best.SetActive(true);
		//Count
		count.GetComponent<UI_Animation>().enabled = true; 
		// The counters get state 2 here, distinct from the state 1 that Play uses to show them.
		count.GetComponent<UI_Animation>().state = 2; 
		circleMoneyCount.GetComponent<UI_Animation>().enabled = true; 
		circleMoneyCount.GetComponent<UI_Animation>().state = 2;
		//Play Button
		play.transform.localScale = new Vector3 (0, 0, 0);		
		//SphereGenerate		
		sphereGenerate.SetActive(false);
		//Destroy sphere		
		StartCoroutine (DestroySphere ());
		//RestartTap
		StartCoroutine (RestartTap ());
		//SwipeDetectorNone
		mainCamera.GetComponent<SwipeDetector>().enabled = false; 
		//Scale State
		Sphere.scaleState = 1;
		//Save Money
		PlayerPrefs.SetInt("CircleMoneySave", circleMoneyValue);
		//Audio
		if(audioGameOver == 0) { GetComponent<Audio> ().GameOver_Sound (); audioGameOver = 1; }				
		//GUI
		Time.timeScale = Mathf.Clamp (1 + speedGame, 1, 2.1f);
		// By this point the sphere spawner is off and swipe input is disabled. The remaining
		// spheres are destroyed and the restart tap appears half a second later. The bank is
		// saved, and the game-over sound plays only if audioGameOver was still 0.
		countText.text = countValue.ToString ();
		circleMoneyText.text = circleMoneyValue.ToString (); 
		circleMoneyCountText.text = ("+") + circleMoneyCountValue.ToString();
		bestScoreText.text = "BEST SCORE: " + bestScoreValue.ToString();
		//Bests
		if (countValue > bestScoreValue) {
			// A new best is saved immediately. The same check in Restart then finds the count
			// equal to the best, so "NEW RECORD" stays on screen.
			bestScoreValue = countValue;
			PlayerPrefs.SetInt("BestScoreSave", bestScoreValue);
			bestText.text = "NEW RECORD";
		}
		if (countValue < bestScoreValue) {
			bestText.text = "BEST " + bestScoreValue.ToString();
		}
		//Ads
		GetComponent<ADV> ().GetCoinsAds ();
	}

	//Restart
	public void Restart() {		
		//shop
		shop.GetComponent<UI_Animation>().state = 1; 
		// The menu buttons return with state 1 and their Buttons enabled, reversing what Play did.
		shop.GetComponent<Button>().enabled = true; 
		shop.SetActive(true);
		//star
		star.GetComponent<UI_Animation>().state = 1; 
		star.GetComponent<Button>().enabled = true; 
		star.SetActive(true);
		//sound
		sound.GetComponent<UI_Animation>().state = 1; 
		sound.GetComponent<Button>().enabled = true; 
		sound.SetActive(true);
		//rating
		rating.GetComponent<UI_Animation>().state = 1; 
		rating.GetComponent<Button>().enabled = true; 
		rating.SetActive(true);
		//Best score
		best.GetComponent<UI_Animation>().state = 0; 
		best.GetComponent<UI_Animation>().enabled = true; 
		best.SetActive(true);
		//GameOver buttons
		like.GetComponent<UI_Animation>().state = 0; 
		like.GetComponent<UI_Animation>().enabled = true; 
		like.SetActive(true);
		noAds.GetComponent<UI_Animation>().state = 0; 
		noAds.GetComponent<UI_Animation>().enabled = true; 
		noAds.SetActive(true);
		share.GetComponent<UI_Animation>().state = 0; 
		share.GetComponent<UI_Animation>().enabled = true; 
		share.SetActive(true);
		rating_go.GetComponent<UI_Animation>().state = 0; 
		rating_go.GetComponent<UI_Animation>().enabled = true; 
		rating_go.SetActive(true);
		//info
		info.GetComponent<UI_Animation>().state = 1; 
		info_btn.GetComponent<Button>().enabled = true; 
		info.SetActive(true);
		//Best score
		bestScore.GetComponent<UI_Animation>().state = 1; 
		bestScore.SetActive(true);
		//Hide
		count.SetActive(false);
		circleMoneyCount.SetActive(false);
		// The restart tap is hidden so that the next GameOver can show it again.
		restartTap.SetActive(false);
		//Play
		StartCoroutine (PlayButton ()); 
		// The play button stays disabled while it scales back to normal size. PlayButton shows it
		// after 0.1 s, and PlayButtonActive enables it 0.3 s later.
		play.GetComponent<Button>().enabled = false; 
		play.transform.DOScale (new Vector3 (1, 1, 1), 0.5f);		
		//Reset circles
		GameObject.Find("Circle 1").GetComponent<Circle>().SizeReset();
		// Both circles are found by their scene names. GameObject.Find returns null if either
		// object is renamed, and the SizeReset call then throws.
		GameObject.Find("Circle 2").GetComponent<Circle>().SizeReset();
		Sphere.scaleState = 0;
		//Color
		if(Shop.colorCheck == 0) {
			// When Shop.colorCheck is 0, a palette id is drawn from nums and ColorState tweens to
			// it. Otherwise the current colors stay.
			num = nums[Random.Range(0, nums.Count)]; 
			colorID = num; 
			ColorState();
		}	
		//Audio
		audioGameOver = 0;
		//Counters
		ADV.counterShows++;
		// The ad counter is raised and saved to "counterShowsSave" before ShowAd is called.
		PlayerPrefs.SetInt("counterShowsSave", ADV.counterShows);
		//ShowAd
		GetComponent<ADV> ().ShowAd ();
		//IAP
		iap_manager.SetActive(false);
		//GUI
		Time.timeScale = Mathf.Clamp (1 + speedGame, 1, 2.1f);
		// countValue is not reset here, so the labels and the best-score check below still show
		// the finished round until Play clears them.
		countText.text = countValue.ToString ();
		circleMoneyText.text = circleMoneyValue.ToString ();
		circleMoneyCountText.text = ("+") + circleMoneyCountValue.ToString(); 
		bestScoreText.text = "BEST SCORE: " + bestScoreValue.ToString();
		//Bests
		if (countValue > bestScoreValue) {
			bestScoreValue = countValue;
			PlayerPrefs.SetInt("BestScoreSave", bestScoreValue);
			bestText.text = "NEW RECORD";
		}
		if (countValue < bestScoreValue) {
			bestText.text = "BEST " + bestScoreValue.ToString();
		}
	}	

	//ColorState
	public void ColorState() {
		// Setting colorUpdate first makes Update start copying slot 0 this frame. Each DOTween.To
		// then moves one slot-0 color toward the palette entry at colorID over timeColor seconds.
		colorUpdate = 1;		
		DOTween.To(()=> background_color1[0], x=> background_color1[0] = x, background_color1[colorID], timeColor);
		DOTween.To(()=> background_color2[0], x=> background_color2[0] = x, background_color2[colorID], timeColor);
		DOTween.To(()=> circle1_color1[0], x=> circle1_color1[0] = x, circle1_color1[colorID], timeColor);
		DOTween.To(()=> circle1_color2[0], x=> circle1_color2[0] = x, circle1_color2[colorID], timeColor);
		DOTween.To(()=> circle2_color1[0], x=> circle2_color1[0] = x, circle2_color1[colorID], timeColor);
		DOTween.To(()=> circle2_color2[0], x=> circle2_color2[0] = x, circle2_color2[colorID], timeColor);		
		DOTween.To(()=> sphere1_color1[0], x=> sphere1_color1[0] = x, sphere1_color1[colorID], timeColor);
		DOTween.To(()=> sphere1_color2[0], x=> sphere1_color2[0] = x, sphere1_color2[colorID], timeColor);
		DOTween.To(()=> sphere2_color1[0], x=> sphere2_color1[0] = x, sphere2_color1[colorID], timeColor);
		DOTween.To(()=> sphere2_color2[0], x=> sphere2_color2[0] = x, sphere2_color2[colorID], timeColor);
		DOTween.To(()=> circleFX1_color[0], x=> circleFX1_color[0] = x, circleFX1_color[colorID], timeColor);
		DOTween.To(()=> circleFX2_color[0], x=> circleFX2_color[0] = x, circleFX2_color[colorID], timeColor);
		DOTween.To(()=> sphereFX1_color[0], x=> sphereFX1_color[0] = x, sphereFX1_color[colorID], timeColor);
		DOTween.To(()=> sphereFX2_color[0], x=> sphereFX2_color[0] = x, sphereFX2_color[colorID], timeColor);
		DOTween.To(()=> circleMoney1_color1[0], x=> circleMoney1_color1[0] = x, circleMoney1_color1[colorID], timeColor);
		DOTween.To(()=> circleMoney1_color2[0], x=> circleMoney1_color2[0] = x, circleMoney1_color2[colorID], timeColor);
		DOTween.To(()=> circleMoney2_color1[0], x=> circleMoney2_color1[0] = x, circleMoney2_color1[colorID], timeColor);
		DOTween.To(()=> circleMoney2_color2[0], x=> circleMoney2_color2[0] = x, circleMoney2_color2[colorID], timeColor);
		// The play button color switches immediately instead of being tweened.
		play.GetComponent<ScreenFader>().colorFade = play_color[colorID];
		play_color[0] = play_color[colorID];
		DOTween.To(()=> circleSwipe_color[0], x=> circleSwipe_color[0] = x, circleSwipe_color[colorID], timeColor);
		DOTween.To(()=> roundButton_color[0], x=> roundButton_color[0] = x, roundButton_color[colorID], timeColor);
		DOTween.To(()=> count_color[0], x=> count_color[0] = x, count_color[colorID], timeColor);
		DOTween.To(()=> bankMoney_color[0], x=> bankMoney_color[0] = x, bankMoney_color[colorID], timeColor);
		DOTween.To(()=> info_color[0], x=> info_color[0] = x, info_color[colorID], timeColor);
		DOTween.To(()=> bestScore_color[0], x=> bestScore_color[0] = x, bestScore_color[colorID], timeColor);
		// Update stops copying 1.5 seconds from now, whatever timeColor is. For example, with
		// timeColor 2, the last half second of each tween never reaches the materials.
		colorUpdateTime = Time.time + 1.5f;
	}

	//Shop
	public void ShopButton() {
		//shop
		shop.GetComponent<UI_Animation>().state = 0; 
		shop.GetComponent<UI_Animation>().enabled = true;		
		//star
		star.GetComponent<UI_Animation>().state = 0; 
		star.GetComponent<UI_Animation>().enabled = true;
		//sound
		sound.GetComponent<UI_Animation>().state = 0; 
		sound.GetComponent<UI_Animation>().enabled = true;
		//rating
		rating.GetComponent<UI_Animation>().state = 0; 
		rating.GetComponent<UI_Animation>().enabled = true;
		//Window
		shopScreen.SetActive(true);
		// The shop opens with state 1 after the four menu buttons go to state 0. The scroll view
		// is put back at a fixed local position each time the shop opens.
		shopScreen.GetComponent<UI_Animation>().state = 1;
		shopClose.SetActive(true);
		scrollView.GetComponent<RectTransform>().localPosition = new Vector3(1720, -10, 0);
	}

	//CloseShop
	public void ShopButtonClose() {
		//shop
		shop.GetComponent<UI_Animation>().state = 1; 
		// Reverses ShopButton: the menu buttons return to state 1 and are activated, and the shop
		// screen goes to state 0.
		shop.SetActive(true);		
		//star
		star.GetComponent<UI_Animation>().state = 1; 
		star.SetActive(true);
		//sound
		sound.GetComponent<UI_Animation>().state = 1; 
		sound.SetActive(true);
		//rating
		rating.GetComponent<UI_Animation>().state = 1; 
		rating.SetActive(true);
		//Window
		shopScreen.GetComponent<UI_Animation>().state = 0;
		shopScreen.GetComponent<UI_Animation>().enabled = true;
		shopClose.SetActive(false);
	}

	//SoundButton
     public void SoundButton() {
          // Toggles Audio.audioSwitch between 0 (on) and 1 (off), saves it under "Audio", and
          // switches this object's AudioSource and AudioListener to match.
          if (Audio.audioSwitch == 1) {
               Audio.audioSwitch = 0; 
               soundIcon.GetComponent<Image>().sprite = soundOn; 
               PlayerPrefs.SetInt("Audio", Audio.audioSwitch);
               this.GetComponent<AudioSource>().enabled = true;
               this.GetComponent<AudioListener>().enabled = true;
               // The click sound plays only when sound is turned on, after the AudioSource has
               // been enabled.
               GetComponent<Audio> ().Click_Sound();
          } else {
               Audio.audioSwitch = 1; 
               soundIcon.GetComponent<Image>().sprite = soundOff; 
               PlayerPrefs.SetInt("Audio", Audio.audioSwitch);
               this.GetComponent<AudioSource>().enabled = false;
               this.GetComponent<AudioListener>().enabled = false;
          }
     }

	//RatingButton
	public void RatingButton() {
		// The score is reported first, and the Leaderboard coroutine opens the leaderboard UI 0.2
		// seconds later.
		AppAdvisory.social.LeaderboardManager.ReportScore(bestScoreValue);
		StartCoroutine (Leaderboard ()); 
	}

	//StarButton
	public void StarButton() {		
		// Opens the Google Play URL set in the Inspector.
		Application.OpenURL (urlGooglePlay);
	}

	//LikeButton
	public void LikeButton() {
		Application.OpenURL (facebook_URL);
	}

	//InfoButton
	public void InfoButton() {
		// Activates the info window, its fader and the tap-to-close area with state 1.
		// InfoCloseButton sets them back to state 0 but leaves the window and fader active.
		infoWindow.SetActive(true);
		infoWindow.GetComponent<UI_Animation>().state = 1;
		infoScreenFader.SetActive(true);
		infoScreenFader.GetComponent<ScreenFader>().state = 1;
		infoTapClose.SetActive(true);
	}

	//InfoCloseButton
	public void InfoCloseButton() {
		// UI_Animation is re-enabled before state 0 is set on it.
		infoWindow.GetComponent<UI_Animation>().enabled = true;
		infoWindow.GetComponent<UI_Animation>().state = 0;
		infoScreenFader.GetComponent<ScreenFader>().state = 0;
		infoTapClose.SetActive(false);
	}

	//NoAds
	public void NoAds_Loading() {
		// Shows the loading screen and activates the IAP manager. LoadingIAP then requests the
		// "no_ads" product after eight seconds. Restart deactivates the manager again.
		loading_screen.SetActive(true);
		iap_manager.SetActive(true);
		StartCoroutine (LoadingIAP ()); 
	}

	public void NoAds_Off() {
		// Only hides the loading screen. The IAP manager stays active.
		loading_screen.SetActive(false);
	}

	IEnumerator LoadingIAP () {
		// The purchase request always waits a fixed eight seconds after the manager is activated.
		yield return new WaitForSeconds (8.0f); 
		iap_manager.GetComponent<IAPBootstrap> ().PurchaseProduct ("no_ads");
	}

	IEnumerator StartGame () {
		//Play
		yield return new WaitForSeconds (3.0f);
		StartCoroutine (PlayButton ()); 
		circleMoney.GetComponent<UI_Animation> ().state = 1; 
		circleMoney.GetComponent<UI_Animation> ().enabled = true;
		circleSwipe.GetComponent<Logo_Animation>().state = 1;
		//info
		info.GetComponent<UI_Animation> ().state = 1; 
		info.GetComponent<UI_Animation> ().enabled = true;
		//shop
		shop.GetComponent<UI_Animation>().state = 1;
		shop.GetComponent<UI_Animation>().enabled = true;
		//star
		star.GetComponent<UI_Animation>().state = 1;
		star.GetComponent<UI_Animation>().enabled = true;
		//sound
		sound.GetComponent<UI_Animation>().state = 1;
		sound.GetComponent<UI_Animation>().enabled = true;
		//rating
		rating.GetComponent<UI_Animation>().state = 1;
		rating.GetComponent<UI_Animation>().enabled = true;
		//Best score
		bestScore.GetComponent<UI_Animation>().state = 1;
		bestScore.GetComponent<UI_Animation>().enabled = true;
		//TopFader
		startFader.SetActive(false);
	}

	IEnumerator Leaderboard () {
		yield return new WaitForSeconds (0.2f);
		AppAdvisory.social.LeaderboardManager.ShowLeaderboardUI();
	}

	IEnumerator PlayButton () {
		//Play
		yield return new WaitForSeconds (0.1f);
		play.SetActive(true);
		play.GetComponent<ScreenFader>().state = 1;
		StartCoroutine (PlayButtonActive ()); 
	}

	IEnumerator PlayButtonActive () {		
		yield return new WaitForSeconds (0.3f);
		play.GetComponent<Button>().enabled = true;	
		// SwipeDetector.numSwipe is reset to 1 at the same moment the play button is re-enabled.
		SwipeDetector.numSwipe = 1;
	}

	IEnumerator DestroySphere () {		
		// Waits half a second, then destroys every object tagged "Sphere".
		yield return new WaitForSeconds (0.5f);
		GameObject[] spheres = GameObject.FindGameObjectsWithTag ("Sphere");
		foreach (GameObject sphere in spheres) { Destroy (sphere); }
	}

	IEnumerator RestartTap () {		
		yield return new WaitForSeconds (0.5f);
		restartTap.SetActive(true);
	}

	IEnumerator SwipeDetectorActive () {		
		// Swipe input returns 1.25 seconds after Play, after the play button's half-second
		// scale-up has finished.
		yield return new WaitForSeconds (1.25f);
		mainCamera.GetComponent<SwipeDetector>().enabled = true;
	}
}
