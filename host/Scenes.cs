using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// The scenes, built in code as Unity would load them from scene files: every field the scripts use
/// is set before anything wakes. Art and sound are blank placeholders with names.
/// </summary>
public static class Scenes {

	// The Down and Up handlers of Buttons.cs, by the name of the button they scale.
	public static readonly Dictionary<string, UnityAction[]> presses = new Dictionary<string, UnityAction[]> ();

	//Splash
	public static void Splash () {
		GameObject logo = Ui ("Logo", 0, 0, null);
		logo.AddComponent<Image> ().color = new Color (1, 1, 1, 0);
		ScreenFader fader = logo.AddComponent<ScreenFader> ();
		fader.colorFade = Color.white;
		fader.state = 1;
		new GameObject ("Start Manager").AddComponent<StartManager> ().logo = logo;
	}

	//DOTween samples
	public static void Basics () {
		Basics basics = new GameObject ("Basics").AddComponent<Basics> ();
		basics.cubeA = new GameObject ("Cube A").transform;
		basics.cubeA.position = new Vector3 (-2, 0, 0);
		basics.cubeB = new GameObject ("Cube B").transform;
		basics.cubeB.position = new Vector3 (2, 0, 0);
	}

	public static void Sequences () {
		new GameObject ("Sequences").AddComponent<Sequences> ().target = new GameObject ("Target").transform;
	}

	//Game
	public static void Game () {
		GameObject manager = new GameObject ("GUI Manager");
		GUIManager gui = manager.AddComponent<GUIManager> ();
		Shop shop = manager.AddComponent<Shop> ();
		Audio audio = manager.AddComponent<Audio> ();
		ADV adv = manager.AddComponent<ADV> ();
		manager.AddComponent<AudioSource> ();
		manager.AddComponent<AudioListener> ();

		//Sounds, materials and colours: slot 0 and themes 1-9
		audio.click = new AudioClip { name = "click" };
		audio.gameover = new AudioClip { name = "gameover" };
		audio.circle1 = new AudioClip { name = "circle1" };
		audio.circle2 = new AudioClip { name = "circle2" };
		int n = 0;
		foreach (FieldInfo f in typeof (GUIManager).GetFields ()) {
			if (f.FieldType == typeof (Material)) f.SetValue (gui, new Material { name = f.Name });
			if (f.FieldType == typeof (Color[])) f.SetValue (gui, Themes (n++ * 0.11f));
		}
		gui.timeColor = 1f;
		gui.startFaderIOS = Color.black;
		gui.startFaderAndroid = Color.black;
		gui.urlAppStore = "https://example.com/appstore";
		gui.urlGooglePlay = "https://example.com/googleplay";
		gui.facebook_URL = "https://example.com/like";

		//Main Screen
		gui.circleSwipe = Ui ("Title", 0, 1300, null);
		gui.circleSwipe.AddComponent<Text> ().text = "TITLE";
		Logo_Animation title = gui.circleSwipe.AddComponent<Logo_Animation> ();
		title.timeInterval = 0.5f;
		title.posB = new Vector2 (0, 600);
		title.posC = new Vector2 (0, 1300);
		gui.play = Ui ("Play", 0, 0, null);
		gui.play.AddComponent<Image> ().color = new Color (1, 1, 1, 0);
		gui.play.AddComponent<ScreenFader> ();
		Wire (gui.play, gui.Play).enabled = false;
		gui.play.SetActive (false);
		gui.bestScore = Ui ("Best Score", 0, -1200, null);
		gui.bestScoreText = gui.bestScore.AddComponent<Text> ();
		Slide (gui.bestScore, 0, -1200, -300, -300, false);
		gui.shop = Round ("Shop", -375, -600, gui.ShopButton, false);
		gui.star = Round ("Star", -125, -600, gui.StarButton, false);
		gui.sound = Round ("Sound", 125, -600, gui.SoundButton, false);
		gui.rating = Round ("Rating", 375, -600, gui.RatingButton, false);
		gui.info = Round ("Info", -400, 850, gui.InfoButton, false);
		gui.info.transform.localPosition = new Vector3 (-400, 1200, 0);
		gui.info.GetComponent<UI_Animation> ().posA = new Vector2 (-400, 1200);
		gui.info_btn = gui.info;
		gui.soundIcon = gui.sound;
		gui.soundOn = new Sprite { name = "sound on" };
		gui.soundOff = new Sprite { name = "sound off" };
		gui.circleMoney = Ui ("Coins", 400, 1200, null);
		Slide (gui.circleMoney, 400, 1200, 850, 850, false);
		gui.circleMoneyBank = Ui ("Coins Bank", 0, 0, gui.circleMoney.transform);
		gui.circleMoneyText = gui.circleMoneyBank.AddComponent<Text> ();
		gui.startFader = Ui ("Start Fader", 0, 0, null);
		gui.startFader.AddComponent<Image> ().color = Color.black;
		gui.startFader.AddComponent<ScreenFader> ().state = 2;

		//GamePlay Screen
		gui.count = Ui ("Count", 0, 1200, null);
		gui.countText = gui.count.AddComponent<Text> ();
		Slide (gui.count, 0, 1200, 700, 300, true);
		gui.count.SetActive (false);
		gui.circleMoneyCount = Ui ("Coins Count", 0, 1200, null);
		Slide (gui.circleMoneyCount, 0, 1200, 600, 200, true);
		gui.circleMoneyCount.SetActive (false);
		gui.circleMoneyCountNum = Ui ("Coins Count Num", 0, 0, gui.circleMoneyCount.transform);
		gui.circleMoneyCountText = gui.circleMoneyCountNum.AddComponent<Text> ();

		//GameOver Screen
		gui.best = Ui ("Best", 0, -1200, null);
		gui.bestText = gui.best.AddComponent<Text> ();
		Slide (gui.best, 0, -1200, 100, 100, true);
		gui.best.SetActive (false);
		gui.like = Round ("Like", -375, -500, gui.LikeButton, true);
		gui.noAds = Round ("NoAds", -125, -500, gui.NoAds_Loading, true);
		gui.share = Round ("Share", 125, -500, null, true);
		gui.rating_go = Round ("RatingGo", 375, -500, gui.RatingButton, true);
		gui.restartTap = Ui ("RestartTap", 0, 0, null);
		Wire (gui.restartTap, gui.Restart);
		gui.restartTap.SetActive (false);
		adv.getCoins = Ui ("GetCoins", 0, -800, null);
		adv.getCoins.AddComponent<Image> ();
		Wire (adv.getCoins, adv.GetCoinsVideo);
		adv.getCoins.SetActive (false);

		//Info Window
		gui.infoScreenFader = Ui ("Info Fader", 0, 0, null);
		gui.infoScreenFader.AddComponent<Image> ().color = new Color (0, 0, 0, 0);
		gui.infoScreenFader.AddComponent<ScreenFader> ().colorFade = new Color (0, 0, 0, 0.7f);
		gui.infoScreenFader.SetActive (false);
		gui.infoWindow = Ui ("Info Window", 0, -1920, null);
		gui.infoWindow.AddComponent<Image> ();
		Slide (gui.infoWindow, 0, -1920, 0, 0, true);
		gui.infoWindow.SetActive (false);
		gui.infoTapClose = Ui ("InfoClose", 0, 0, null);
		Wire (gui.infoTapClose, gui.InfoCloseButton);
		gui.infoTapClose.SetActive (false);

		//Shop: ten rows of [locked, owned, in use]; colours 0 and 1 are free
		gui.shopScreen = Ui ("Shop Screen", 0, -1920, null);
		Slide (gui.shopScreen, 0, -1920, 0, 0, true);
		gui.backgroundShop = Ui ("Background Shop", 0, 0, gui.shopScreen.transform);
		gui.backgroundShop.AddComponent<Image> ();
		gui.scrollView = Ui ("Scroll View", 1720, -10, gui.shopScreen.transform);
		for (int i = 0; i < 10; i++) {
			GameObject row = Ui ("Color " + i, -1720, 600 - i * 130, gui.scrollView.transform);
			row.AddComponent<Image> ();
			Wire (row, (UnityAction)Delegate.CreateDelegate (typeof (UnityAction), shop, "Color_" + i + "_Tap"));
			GameObject[] looks = { Ui ("Color " + i + " Locked", 0, 0, row.transform), Ui ("Color " + i + " Owned", 0, 0, row.transform), Ui ("Color " + i + " In Use", 300, 0, row.transform) };
			looks[0].SetActive (i > 1);
			looks[1].SetActive (i < 2);
			looks[2].SetActive (false);
			typeof (Shop).GetField ("color_" + i).SetValue (shop, looks);
		}
		gui.shopScreen.SetActive (false);
		gui.shopClose = Ui ("ShopClose", 0, 850, null);
		Wire (gui.shopClose, gui.ShopButtonClose);
		gui.shopClose.SetActive (false);
		shop.confirmPurchase = Ui ("Confirm Purchase", 0, 0, null);
		shop.confirmRaycast = Ui ("Confirm Raycast", 0, 0, shop.confirmPurchase.transform);
		shop.confirmRaycast.AddComponent<Image> ().color = new Color (0, 0, 0, 0);
		shop.confirmBackground = Ui ("Confirm Background", 0, 0, shop.confirmPurchase.transform);
		shop.confirmBackground.AddComponent<Image> ().color = new Color (0, 0, 0, 0);
		shop.confirmBackground.AddComponent<ScreenFader> ().colorFade = new Color (0, 0, 0, 0.7f);
		shop.confirmText = Ui ("Confirm Text", 0, -1200, shop.confirmPurchase.transform);
		shop.confirmText.AddComponent<Text> ().text = "BUY THIS COLOUR FOR 250?";
		Slide (shop.confirmText, 0, -1200, 200, 200, true);
		shop.confirmButton1 = Ui ("Yes", -200, -1200, shop.confirmPurchase.transform);
		Wire (shop.confirmButton1, shop.Yes);
		Slide (shop.confirmButton1, -200, -1200, -100, -100, true);
		shop.confirmButton2 = Ui ("No", 200, -1200, shop.confirmPurchase.transform);
		Wire (shop.confirmButton2, shop.No);
		Slide (shop.confirmButton2, 200, -1200, -100, -100, true);
		foreach (GameObject o in new GameObject[] { shop.confirmRaycast, shop.confirmBackground, shop.confirmText, shop.confirmButton1, shop.confirmButton2 }) o.SetActive (false);

		//Loading IAP: the store's answer hides the loading screen; a purchase also stops the ads
		gui.loading_screen = Ui ("Loading", 0, 0, null);
		gui.loading_screen.AddComponent<Text> ().text = "LOADING";
		gui.loading_screen.SetActive (false);
		gui.iap_manager = new GameObject ("IAP Manager");
		IAPBootstrap iap = gui.iap_manager.AddComponent<IAPBootstrap> ();
		iap.onPurchaseFailed.AddListener (gui.NoAds_Off);
		iap.onPurchaseCompleted.AddListener (adv.NoAdsBought);
		iap.onPurchaseCompleted.AddListener (gui.NoAds_Off);
		gui.iap_manager.SetActive (false);

		//Buttons: press and release scale them
		Buttons buttons = new GameObject ("Buttons").AddComponent<Buttons> ();
		buttons.play = gui.play;
		buttons.shop = gui.shop;
		buttons.star = gui.star;
		buttons.sound = gui.sound;
		buttons.rating = gui.rating;
		buttons.rating_go = gui.rating_go;
		buttons.like = gui.like;
		buttons.noAds = gui.noAds;
		buttons.share = gui.share;
		buttons.info = gui.info;
		presses.Clear ();
		foreach (string[] b in new string[][] { new[] { "Play", "Play" }, new[] { "Shop", "Shop" }, new[] { "Star", "Star" }, new[] { "Sound", "Sound" }, new[] { "Rating", "Rating" }, new[] { "RatingGo", "Rating_Go_" }, new[] { "Like", "Like" }, new[] { "NoAds", "NoAds" }, new[] { "Share", "Share" }, new[] { "Info", "Info" } }) {
			presses[b[0]] = new UnityAction[] { (UnityAction)Delegate.CreateDelegate (typeof (UnityAction), buttons, b[1] + "Down"), (UnityAction)Delegate.CreateDelegate (typeof (UnityAction), buttons, b[1] + "Up") };
		}

		//Camera: swipes count once a run has begun
		gui.mainCamera = new GameObject ("Main Camera");
		gui.mainCamera.transform.position = new Vector3 (0, 0, -10);
		gui.mainCamera.AddComponent<Camera> ();
		gui.mainCamera.AddComponent<CameraPosition> ();
		SwipeDetector swipe = gui.mainCamera.AddComponent<SwipeDetector> ();
		swipe.minSwipeDistX = 100;
		swipe.minSwipeDistY = 100;
		swipe.enabled = false;

		//Circles: Circle 1 on the right, Circle 2 on the left, kick zones beyond them, game over at the top
		GameObject fx1 = Effect ("Circle 1 FX", 1f);
		GameObject fx2 = Effect ("Circle 2 FX", 1f);
		gui.circleFXStart = fx1;
		Circle ("Circle 1", "Circle_1", 2.2f, -1.5f, 1.5f, fx1, fx2, Effect ("Circle 1 Splash", 0.5f), gui.circle1_mtl);
		Circle ("Circle 2", "Circle_2", -2.2f, 1.5f, -1.5f, fx1, fx2, Effect ("Circle 2 Splash", 0.5f), gui.circle2_mtl);
		Zone ("Circle 1 Kick", "Circle_1_Kick", new Vector3 (4.5f, 0, 0), new Vector3 (3, 20, 1));
		Zone ("Circle 2 Kick", "Circle_2_Kick", new Vector3 (-4.5f, 0, 0), new Vector3 (3, 20, 1));
		Zone ("Top", "gameover", new Vector3 (0, 7.5f, 0), new Vector3 (20, 1, 1));

		//Spheres rise from the generator
		gui.sphereGenerate = new GameObject ("Sphere Generate");
		gui.sphereGenerate.transform.position = new Vector3 (0, -6, 0);
		gui.sphereGenerate.AddComponent<GenerateSphere> ().sphere = new GameObject[] { SpherePrefab ("Sphere 1", 0, gui.sphere1_mtl), SpherePrefab ("Sphere 2", 1, gui.sphere2_mtl) };
		gui.sphereGenerate.SetActive (false);
	}

	static GameObject Ui (string name, float x, float y, Transform parent) {
		GameObject go = new GameObject (name);
		go.AddComponent<RectTransform> ();
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3 (x, y, 0);
		return go;
	}

	static Button Wire (GameObject go, UnityAction click) {
		Button button = go.AddComponent<Button> ();
		button.onClick.AddListener (click);
		return button;
	}

	// Slides between posA (x, from), posB (x, to) and posC (x, over).
	static UI_Animation Slide (GameObject go, float x, float from, float to, float over, bool enabled) {
		UI_Animation anim = go.AddComponent<UI_Animation> ();
		anim.timeInterval = 0.3f;
		anim.posA = new Vector2 (x, from);
		anim.posB = new Vector2 (x, to);
		anim.posC = new Vector2 (x, over);
		anim.enabled = enabled;
		return anim;
	}

	// A round button: menu ones wait off screen for StartGame, game-over ones are hidden until GameOver.
	static GameObject Round (string name, float x, float y, UnityAction click, bool gameOver) {
		GameObject go = Ui (name, x, -1200, null);
		go.AddComponent<Image> ();
		if (click != null) Wire (go, click);
		Slide (go, x, -1200, y, y, gameOver);
		go.SetActive (!gameOver);
		return go;
	}

	// Nine themes around the colour wheel, from a starting hue in [0, 1); slot 0 is filled by GUIManager.
	static Color[] Themes (float hue) {
		Color[] colors = new Color[10];
		for (int i = 1; i < 10; i++) {
			float h = (hue + i / 9f) % 1f * 6f;
			colors[i] = new Color (Channel (h, 0), Channel (h, 2), Channel (h, 4));
		}
		return colors;
	}

	// The channel of hue h in [0, 6) that peaks at the given sixth, kept light.
	static float Channel (float h, float peak) {
		float distance = Math.Abs ((h - peak + 9f) % 6f - 3f);
		return 0.2f + 0.8f * Mathf.Clamp (2f - distance, 0f, 1f);
	}

	static GameObject Effect (string name, float seconds) {
		GameObject fx = new GameObject (name).AsPrefab ();
		fx.AddComponent<ParticleSystem> ();
		fx.AddComponent<Destroy> ().timeDestroy = seconds;
		return fx;
	}

	static void Circle (string name, string tag, float x, float fromY, float toY, GameObject fx1, GameObject fx2, GameObject splash, Material material) {
		GameObject go = new GameObject (name);
		go.tag = tag;
		go.transform.position = new Vector3 (x, fromY, 0);
		go.transform.localScale = new Vector3 (0.96f, 0.96f, 0.96f);
		go.AddComponent<MeshRenderer> ().material = material;
		go.AddComponent<SphereCollider> ().radius = 0.6f;
		Circle circle = go.AddComponent<Circle> ();
		circle.start = new GameObject (name + " Start").transform;
		circle.start.position = new Vector3 (x, fromY, 0);
		circle.end = new GameObject (name + " End").transform;
		circle.end.position = new Vector3 (x, toY, 0);
		circle.fxCircle1 = fx1;
		circle.fxCircle2 = fx2;
		go.AddComponent<CreateFX> ().fxCircle = splash;
	}

	static void Zone (string name, string tag, Vector3 position, Vector3 size) {
		GameObject go = new GameObject (name);
		go.tag = tag;
		go.transform.position = position;
		go.AddComponent<BoxCollider> ().size = size;
	}

	static GameObject SpherePrefab (string name, int kind, Material material) {
		GameObject go = new GameObject (name).AsPrefab ();
		go.tag = "Sphere";
		go.transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
		go.AddComponent<SphereCollider> ();
		go.AddComponent<MeshRenderer> ().material = material;
		Sphere sphere = go.AddComponent<Sphere> ();
		sphere.numSphere = kind;
		sphere.y_speed = 2f;
		sphere.particlesSphere = go.AddComponent<ParticleSystem> ();
		return go;
	}
}
