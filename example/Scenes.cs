/*
 * Builds every scene in code before its first frame. Each entry of Builders creates GameObjects,
 * adds components and fills in the public fields the scripts read, wiring scripts to each other by
 * direct reference. The helpers Make, Button, Label, Cam, Dark and Body give each kind of object
 * the components its scripts fetch. For each numbered game after the menu, Frame builds the timer,
 * banners and help parts and returns them in a Round, so the game can wire in its own timer and
 * retry scripts. Creation order decides the order in which scripts start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each scene from code, as the game's scenes place the scripts: every object that a
/// script finds by name, tag or layer, and every public field of each script set.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Host looks up a requested build index n through n.ToString(), so the numeric keys must stay
	/// equal to the build indices.
	/// </summary>
	public static readonly Dictionary<string, Action> Builders = new Dictionary<string, Action> {
		["0"] = Menu, ["1"] = Shake, ["2"] = Pills, ["3"] = Sauce, ["4"] = Doves,
		["5"] = Memory, ["6"] = Catch, ["7"] = Rocket, ["8"] = Balance,
		["walker"] = Walker, ["grandpa"] = Grandpa, ["rod"] = Rod
	};

	/// <summary>
	/// One clip object shared by the clickSound of every button script built here.
	/// </summary>
	static readonly AudioClip click = new AudioClip ("click");

	/// <summary>
	/// Parents with worldPositionStays false and then sets the local position, so x and y are
	/// relative to the parent: Make ("Close 1", 0, 0, button) sits exactly on its button.
	/// </summary>
	static GameObject Make (string name, float x = 0, float y = 0, GameObject parent = null) {
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.SetParent (parent.transform, false);
		go.transform.localPosition = new Vector3 (x, y, 0);
		return go;
	}

	/// <summary>
	/// Gives a button script what it fetches: an AudioSource for the click, a collider for mouse
	/// messages, and the two clips it plays. Each clip is 0.2 s, so ButtonHelp's banners start
	/// moving 0.2 s after release.
	/// </summary>
	static GameObject Button (string name, float x, float y, GameObject parent = null) {
		GameObject go = Make (name, x, y, parent);
		go.AddComponent<AudioSource> ();
		go.AddComponent<BoxCollider2D> ();
		Animation animation = go.AddComponent<Animation> ();
		animation.AddClip ("nextButtonAnim", 0.2f);
		animation.AddClip ("nextDown", 0.2f);
		return go;
	}

	/// <summary>
	/// A null key adds no LocalizationScript, as for StartedText, DebugText and DistanceText.
	/// </summary>
	static TextMesh Label (string name, string key, float x, float y, GameObject parent = null) {
		GameObject go = Make (name, x, y, parent);
		go.AddComponent<MeshRenderer> ();
		TextMesh text = go.AddComponent<TextMesh> ();
		if (key != null)
			go.AddComponent<LocalizationScript> ().key = key;
		return text;
	}

	static Camera Cam (string name, float x, float y, bool enabled, string tag = "Untagged") {
		GameObject go = Make (name, x, y);
		go.tag = tag;
		// Sets the world position again with z at -10, after Make placed the object at z 0, so the
		// camera sits 10 units back from the plane where everything else is built.
		go.transform.position = new Vector3 (x, y, -10);
		Camera camera = go.AddComponent<Camera> ();
		camera.enabled = enabled;
		return camera;
	}

	static DarkBackgroundAlpha Dark () {
		GameObject go = Make ("Dark Background");
		go.AddComponent<MeshRenderer> ();
		go.AddComponent<BoxCollider2D> ();
		return go.AddComponent<DarkBackgroundAlpha> ();
	}

	/// <summary>
	/// A Rigidbody2D plus BoxCollider2D, so these objects can exchange trigger messages with each
	/// other and with boxes.
	/// </summary>
	static GameObject Body (string name, float x, float y) {
		GameObject go = Make (name, x, y);
		go.AddComponent<Rigidbody2D> ();
		go.AddComponent<BoxCollider2D> ();
		return go;
	}

	/// <summary>
	/// Title, level and panel cameras stand at y 0, at y 20, and at x 70 y 20. Only the title
	/// camera is enabled and tagged MainCamera, so pointer positions map through it at start.
	/// </summary>
	static void Menu () {
		Camera title = Cam ("Main Camera", 0, 0, true, "MainCamera");
		Camera levels = Cam ("Level Camera", 0, 20, false);
		Camera panel = Cam ("Panel Camera", 70, 20, false);
		Make ("Sound").AddComponent<AudioSource> ();

		GameObject language = Button ("ButtonLanguage", 7, 4);
		ButtonLanguage buttonLanguage = language.AddComponent<ButtonLanguage> ();
		buttonLanguage.textMesh = language.AddComponent<TextMesh> ();
		buttonLanguage.clickSound = click;

		// Load gets a collider so that click Load reaches it, and it holds the title and level
		// cameras as camera1 and camera2.
		GameObject tap = Make ("Load");
		tap.AddComponent<BoxCollider2D> ();
		Load load = tap.AddComponent<Load> ();
		load.camera1 = title;
		load.camera2 = levels;
		load.buttonLanguage = buttonLanguage;
		Label ("Tap To Play", "TapToPlay", 0, -3).gameObject.AddComponent<AlphaTapToPlay> ();

		Dark ();
		GameObject credits = Make ("Credits");
		ButtonBackCredits back = Button ("ButtonBackCredits", 0, -3, credits).AddComponent<ButtonBackCredits> ();
		back.clickSound = click;
		back.credits = credits;
		// The back button is built as a child of Credits first, so switching Credits off hides the
		// back button with it. ButtonCredits and ButtonBackCredits both hold this same object.
		credits.SetActive (false);
		ButtonCredits open = Button ("ButtonCredits", -7, 4).AddComponent<ButtonCredits> ();
		open.clickSound = click;
		open.credits = credits;

		BackMainMenu toTitle = Button ("BackMainMenu", -7, 24).AddComponent<BackMainMenu> ();
		toTitle.camera1 = title;
		toTitle.camera2 = levels;
		toTitle.clickSound = click;

		GameObject film = Make ("Film", 0, 20);
		film.AddComponent<BoxCollider2D> ();
		AllLevelsMoving moving = film.AddComponent<AllLevelsMoving> ();
		moving.camera1 = levels;
		moving.film = film;
		// Nine level buttons on the film at x = 2i - 10, from -8 for Level 1 to 8 for Level 9,
		// each with its own Close, Play and LastLevel children. Panel i goes at x 40 + 30i, so
		// Panel 1 lands at x 70, y 20, where the Panel Camera stands.
		for (int i = 1; i <= 9; i++) {
			GameObject button = Make ("Level " + i, 2 * i - 10, 0, film);
			button.AddComponent<AudioSource> ();
			button.AddComponent<BoxCollider2D> ();
			StarterLevels starter = button.AddComponent<StarterLevels> ();
			starter.level = i;
			starter.camera2 = levels;
			starter.camera3 = panel;
			starter.close = Make ("Close " + i, 0, 0, button);
			starter.play = Make ("Play " + i, 0, 0, button);
			starter.lastLevel = Make ("LastLevel " + i, 0, 0, button);
			starter.clickSound = click;
			Label ("Panel " + i, "Locked", 40 + 30 * i, 20);
		}
		// BackPanel is a child of the panel camera, so (-7, 4) is taken from that camera. It gets
		// the level camera as camera1 and the panel camera as camera2, the same order toTitle uses
		// for the title and level cameras.
		BackMainMenu toLevels = Button ("BackPanel", -7, 4, panel.gameObject).AddComponent<BackMainMenu> ();
		toLevels.camera1 = levels;
		toLevels.camera2 = panel;
		toLevels.clickSound = click;
	}

	/// <summary>The frame that every game shares: timer, banners, help and their buttons.</summary>
	class Round {
		public Camera camera;
		public GameObject timer;
		public GameObject bar;
		public TextMesh text;
		public GameObject fail;
		public GameObject success;

		/// <summary>Puts the retry (on the fail banner) and next (on the success banner) script in place.</summary>
		public void Buttons<T> (Action<T, GameObject> set) where T : MonoBehaviour, new () {
			// Finds Retry and Next by name, so it must run after Frame has built them. set
			// receives each new script together with the banner its button sits on.
			set (Host.Find ("Retry").AddComponent<T> (), fail);
			set (Host.Find ("Next").AddComponent<T> (), success);
		}
	}

	/// <summary>
	/// Every game builder calls this first, except Balance, which adds Bar1 before it. The game
	/// then wires its own scripts to the returned camera, timer, bar, text and banners.
	/// </summary>
	static Round Frame () {
		Round round = new Round ();
		round.camera = Cam ("Main Camera", 0, 0, true, "MainCamera");
		Make ("Sound").AddComponent<AudioSource> ();
		round.timer = Make ("Timer", 0, 4.5f);
		round.timer.AddComponent<RectTransform> ().sizeDelta = new Vector2 (300, 20);
		round.bar = Make ("TimerBar", 0, 0, round.timer);
		round.bar.AddComponent<RectTransform> ();
		round.text = Label ("StartedText", null, 0, 2);
		DarkBackgroundAlpha dark = Dark ();

		round.fail = Make ("FailPause", 0, 15);
		round.success = Make ("SuccessBanner", 0, 15);
		GameObject help = Make ("HelpBanner", 0, -15);
		Label ("HelpText", "Help", 0, 2, help);
		Button ("Retry", -2, 0, round.fail);
		Button ("Next", -2, 0, round.success);
		// Both banners' menu buttons share one BackLevelMenu setup; only Retry and Next get the
		// game's own script, through Round.Buttons.
		Button ("FailMenu", 2, 0, round.fail).AddComponent<BackLevelMenu> ().clickSound = click;
		Button ("SuccessMenu", 2, 0, round.success).AddComponent<BackLevelMenu> ().clickSound = click;

		GameObject helpButton = Button ("Button Help", 0, -2, round.fail);
		ButtonHelp buttonHelp = helpButton.AddComponent<ButtonHelp> ();
		buttonHelp.clickSound = click;
		buttonHelp.helpBanner = help;
		buttonHelp.failBanner = round.fail;
		// Help pulls HelpBanner from y -15 to the centre and sends FailPause from the centre to y
		// 15. BackButtonHelp's targets are the reverse pair, so the two swap the banners back and
		// forth.
		buttonHelp.positionEnd = new Vector3 (0, 0, 0);
		buttonHelp.positionEnd2 = new Vector3 (0, 15, 0);
		BackButtonHelp back = Button ("BackButtonHelp", 0, -2, help).AddComponent<BackButtonHelp> ();
		back.clickSound = click;
		back.helpBanner = help;
		back.failBanner = round.fail;
		back.positionEnd = new Vector3 (0, -15, 0);
		back.positionEnd2 = new Vector3 (0, 0, 0);

		// EndGameBanner is added while the banners are still active, and then both banners are
		// switched off, so a game shows one by activating it.
		foreach (GameObject banner in new[] { round.fail, round.success }) {
			EndGameBanner endGame = banner.AddComponent<EndGameBanner> ();
			endGame.helpButton = helpButton;
			endGame.darkBackground = dark;
			banner.SetActive (false);
		}
		// The help button is a child of FailPause but is also switched off itself, so activating
		// the fail banner alone leaves it hidden; each EndGameBanner holds it.
		helpButton.SetActive (false);
		return round;
	}

	/// <summary>
	/// Timer10 and Shaker hold each other and share StartedText, Eyes and Zzz; the level controller
	/// gets the same timer.
	/// </summary>
	static void Shake () {
		Round round = Frame ();
		GameObject shakerObject = Make ("Shaker");
		Shaker shaker = shakerObject.AddComponent<Shaker> ();
		GameObject bed = Make ("Bed");
		bed.AddComponent<Animation> ().AddClip ("bedShake", 1);
		GameObject eyes = Make ("Eyes", 0, 1);
		GameObject zzz = Make ("Zzz", 1, 2);
		zzz.AddComponent<Animation> ().AddClip ("zzz", 1);

		Timer10 timer = round.timer.AddComponent<Timer10> ();
		timer.timerBar = round.bar;
		timer.failBanner = round.fail;
		timer.startedText = round.text;
		timer.shaker = shakerObject;
		timer.eyes = eyes;
		timer.zzz = zzz;
		shaker.successBanner = round.success;
		shaker.progressBar = Make ("ProgressBar", 0, -4);
		shaker.bed = bed;
		shaker.eyes = eyes;
		shaker.zzz = zzz;
		shaker.timer = timer;
		shaker.startedText = round.text;
		Make ("LevelController").AddComponent<LevelController10> ().gameTimer = timer;
		round.Buttons<ReturnGameClick10> ((button, banner) => {
			button.timer = timer;
			button.failBanner = banner;
			button.clickSound = click;
		});
	}

	/// <summary>
	/// GameTimer and LevelController hold each other and share StartedText, and box1 later gets
	/// both.
	/// </summary>
	static void Pills () {
		Round round = Frame ();
		GameTimer timer = round.timer.AddComponent<GameTimer> ();
		timer.timerBar = round.bar;
		timer.failBanner = round.fail;
		timer.startedText = round.text;
		LevelController controller = Make ("LevelController").AddComponent<LevelController> ();
		controller.gameTimer = timer;
		controller.starterText = round.text;
		timer.levelController = controller;

		GameObject oops = Make ("Oops", 0, 3);
		LabelOops label = oops.AddComponent<LabelOops> ();
		label.spriteRenderer = oops.AddComponent<SpriteRenderer> ();
		// Twelve pills at x = i - 7 (from -6 to 5) on y -3. Each is a Body so the box triggers see
		// it, and all share one Oops label.
		controller.drugs = Enumerable.Range (1, 12).Select (i => {
			GameObject pill = Body ("pill" + i, i - 7, -3);
			pill.AddComponent<SpriteRenderer> ();
			pill.AddComponent<Control> ().label = label;
			return pill;
		}).ToArray ();
		GameObject[] drugs = controller.drugs;
		// Four boxes at x = 4i - 10, that is -6, -2, 2 and 6; only the first three get trigger
		// scripts.
		controller.boxes = Enumerable.Range (1, 4).Select (i => Body ("box" + i, 4 * i - 10, 1)).ToArray ();

		// Box n holds pills n*2-1 and n*2 from level 1, then pill 6+n and pill 9+n.
		BoxTrigger box1 = controller.boxes[0].AddComponent<BoxTrigger> ();
		BoxTrigger2 box2 = controller.boxes[1].AddComponent<BoxTrigger2> ();
		BoxTrigger3 box3 = controller.boxes[2].AddComponent<BoxTrigger3> ();
		box1.Drugs1 = drugs[0]; box1.Drugs2 = drugs[1]; box1.Drugs3 = drugs[6]; box1.Drugs4 = drugs[9];
		box2.Drugs1 = drugs[2]; box2.Drugs2 = drugs[3]; box2.Drugs3 = drugs[7]; box2.Drugs4 = drugs[10];
		box3.Drugs1 = drugs[4]; box3.Drugs2 = drugs[5]; box3.Drugs3 = drugs[8]; box3.Drugs4 = drugs[11];
		// Only box1 decides the win, reading box2 and box3 through these references.
		box1.box2 = box2;
		box1.box3 = box3;
		box1.gameTimer = timer;
		box1.levelController = controller;
		box1.successBanner = round.success;
		// Pills 7 to 12 are the third and fourth pill of each box and start switched off; level 1
		// needs only the first two pills of each box.
		for (int i = 6; i < 12; i++)
			drugs[i].SetActive (false);
		round.Buttons<ReturnGameClick> ((button, banner) => {
			button.levelController = controller;
			button.failBanner = banner;
			button.clickSound = click;
		});
	}

	/// <summary>
	/// The main camera built by Frame also gets CameraGame9.
	/// </summary>
	static void Sauce () {
		Round round = Frame ();
		round.camera.gameObject.AddComponent<CameraGame9> ();
		Timer9 timer = round.timer.AddComponent<Timer9> ();
		timer.timerBar = round.bar;
		timer.successBanner = round.success;
		timer.startedText = round.text;
		// Each sauce gets a body, a LineRenderer and KetchupMoving, plus a button object whose
		// TouchController9 points at it: Mayo's button is at x 6, Ketchup's at x -6.
		foreach (string name in new[] { "Ketchup", "Mayo" }) {
			GameObject sauce = name == "Mayo" ? Body (name, 1.12f, 2.16f) : Body (name, -1.52f, 1.25f);
			sauce.AddComponent<LineRenderer> ();
			sauce.AddComponent<KetchupMoving> ();
			Make ("Button" + name, name == "Mayo" ? 6 : -6, -4).AddComponent<TouchController9> ().obj = sauce;
		}
		// Here the loaf's trigger holds the fail banner, while the timer holds the success banner.
		GameObject loaf = Make ("Loaf", 0, -6);
		loaf.AddComponent<BoxCollider2D> ();
		LoafTrigger trigger = loaf.AddComponent<LoafTrigger> ();
		trigger.failBanner = round.fail;
		trigger.timer = timer;
		Make ("LevelController").AddComponent<LevelController9> ().gameTimer = timer;
		round.Buttons<ReturnGameClick9> ((button, banner) => {
			button.timer = timer;
			button.failBanner = banner;
			button.clickSound = click;
		});
	}

	static void Doves () {
		Round round = Frame ();
		GameObject crumb = Make ("Crumb");
		crumb.AddComponent<SpriteRenderer> ();
		// The crumb is built once and passed to PlayerLoop.Prefab, and every dove gets this same
		// object as Crumb.
		PlayerLoop.Prefab (crumb);
		// Dove i goes on layer 0, 8 or 9 at x -5, 0 or 5, with its own earth trigger one unit
		// below at the same x; only the third dove has rightSide set.
		int[] layers = { 0, 8, 9 };
		string[] earth = { "EarthTrigger", "EarthTrigger2", "EarthTrigger3" };
		MovingDove[] doves = new MovingDove[3];
		for (int i = 0; i < 3; i++) {
			GameObject dove = Body ("Dove" + (i + 1), 5 * i - 5, -2);
			dove.layer = layers[i];
			Make ("Dove" + (i + 1) + " Sprite", 0, 0, dove).AddComponent<ControlGame3> ();
			doves[i] = dove.AddComponent<MovingDove> ();
			doves[i].failBanner = round.fail;
			doves[i].Crumb = crumb;
			doves[i].healthBar = Make ("Dove" + (i + 1) + " Health", 0, 1, dove);
			doves[i].rightSide = i == 2;
			Make (earth[i], 5 * i - 5, -3).AddComponent<BoxCollider2D> ();
		}
		GameTimer3 timer = round.timer.AddComponent<GameTimer3> ();
		timer.timerBar = round.bar;
		timer.successBanner = round.success;
		timer.startedText = round.text;
		timer.movingDove = doves;
		timer.time = 20;
		LevelController3 controller = Make ("LevelController").AddComponent<LevelController3> ();
		controller.gameTimer = timer;
		round.Buttons<ReturnGameClick3> ((button, banner) => {
			button.levelController = controller;
			button.failBanner = banner;
			button.clickSound = click;
		});
	}

	static void Memory () {
		Round round = Frame ();
		ButtonsControll control = Make ("ButtonsControll").AddComponent<ButtonsControll> ();
		control.sprite = new[] { new Sprite ("right"), new Sprite ("wrong"), new Sprite ("normal") };
		control.buttons = Enumerable.Range (0, 12).Select (i => {
			// A 4 × 3 grid: the column i % 4 gives x -3, -1, 1 or 3, and the row i / 4 gives y 2,
			// 0 or -2, so Button6 (i = 5) sits at (-1, 0).
			GameObject button = Make ("Button" + (i + 1), 2 * (i % 4) - 3, 2 - 2 * (i / 4));
			button.AddComponent<SpriteRenderer> ();
			button.AddComponent<BoxCollider2D> ();
			button.AddComponent<AlphaChanger5> ().buttonsControll = control;
			return button;
		}).ToArray ();
		control.successBanner = round.success;
		control.failBanner = round.fail;
		GameTimer5 timer = round.timer.AddComponent<GameTimer5> ();
		timer.timerBar = round.bar;
		timer.buttonsControll = control;
		timer.failBanner = round.fail;
		timer.startedText = round.text;
		// The control and the timer hold each other, and both hold the fail banner.
		control.gameTimer = timer;
		round.Buttons<ReturnGameClick5> ((button, banner) => {
			button.failBanner = banner;
			button.buttonsControll = control;
			button.gameTimer = timer;
			button.clickSound = click;
		});
	}

	static void Catch () {
		Round round = Frame ();
		LevelController6 controller = Make ("LevelController").AddComponent<LevelController6> ();
		controller.newSystemCoordinate = Make ("Coordinates", 0, 0);
		foreach (string name in new[] { "Fish", "Candy" }) {
			GameObject food = Body (name, 0, 0);
			// Fish and Candy share the tag CandyAndFish and both go to PlayerLoop.Prefab; the
			// controller keeps each in its own field.
			food.tag = "CandyAndFish";
			food.AddComponent<SpriteRenderer> ();
			food.AddComponent<EatControll> ();
			PlayerLoop.Prefab (food);
			if (name == "Fish")
				controller.fish = food;
			else
				controller.candy = food;
		}
		GameTimer6 timer = round.timer.AddComponent<GameTimer6> ();
		timer.timerBar = round.bar;
		timer.successBanner = round.success;
		timer.startedText = round.text;
		timer.levelController = controller;
		EndGame6 end = Make ("EndGame").AddComponent<EndGame6> ();
		end.gameTimer = timer;
		end.failBanner = round.fail;
		end.levelController = controller;

		GameObject cat = Make ("Cat", 5, -2);
		cat.AddComponent<SpriteRenderer> ();
		// The cat's and the child's colliders start disabled. The clickers two units below them
		// are separate objects that hold the cat and the child.
		cat.AddComponent<BoxCollider2D> ().enabled = false;
		CatController catController = cat.AddComponent<CatController> ();
		catController.endGame = end;
		catController.spriteCat = new[] { new Sprite ("cat"), new Sprite ("cat catching") };
		Make ("CatClicker", 5, -4).AddComponent<CatClicker> ().cat = cat;
		GameObject child = Make ("Child", -5, -2);
		child.AddComponent<SpriteRenderer> ();
		child.AddComponent<BoxCollider2D> ().enabled = false;
		ChildController childController = child.AddComponent<ChildController> ();
		childController.endGame = end;
		childController.spriteChild = new[] { new Sprite ("child"), new Sprite ("child catching") };
		Make ("ChildClicker", -5, -4).AddComponent<ChildClicker> ().child = child;
		// OutCat and OutChild sit six units below their clickers at the same x, each with a
		// collider and each reporting to EndGame6.
		GameObject outCat = Make ("OutCat", 5, -8);
		outCat.AddComponent<BoxCollider2D> ();
		outCat.AddComponent<OutCat> ().endGame = end;
		GameObject outChild = Make ("OutChild", -5, -8);
		outChild.AddComponent<BoxCollider2D> ();
		outChild.AddComponent<OutChild> ().endGame = end;
		round.Buttons<ReturnGameClick6> ((button, banner) => {
			button.failBanner = banner;
			button.levelController = controller;
			button.gameTimer = timer;
			button.clickSound = click;
		});
	}

	static void Rocket () {
		Round round = Frame ();
		Timer7 timer = round.timer.AddComponent<Timer7> ();
		timer.timerBar = round.bar;
		timer.failBanner = round.fail;
		timer.startedText = round.text;
		// The way object at y 6 is passed to PlayerLoop.Prefab and is also given to WayMoving.
		GameObject way = Make ("Way", 0, 6);
		way.AddComponent<SpriteRenderer> ();
		way.AddComponent<WayScript> ();
		PlayerLoop.Prefab (way);

		GameObject touchController = Make ("TouchController");
		TouchController7 touch = touchController.AddComponent<TouchController7> ();
		touch.controller0 = Body ("Touch0", -4, 0);
		touch.controller1 = Body ("Touch1", 4, 0);
		// The two borders, at y 2 and y -2, each get a collider and a BorderTrigger; the two touch
		// bodies are at x -4 and 4.
		touch.borderTop = Make ("BorderTop", 0, 2);
		touch.borderDown = Make ("BorderDown", 0, -2);
		foreach (GameObject border in new[] { touch.borderTop, touch.borderDown }) {
			border.AddComponent<BoxCollider2D> ();
			border.AddComponent<BorderTrigger> ();
		}
		touch.debugText = Label ("DebugText", null, 0, 3);
		// WayMoving shares the TouchController object and gets that object as touchController.
		WayMoving moving = touchController.AddComponent<WayMoving> ();
		moving.way = way;
		moving.touchController = touchController;
		moving.successBanner = round.success;
		moving.debugText2 = Label ("DistanceText", null, 0, 3.5f);
		round.Buttons<ReturnGameClick7> ((button, banner) => {
			button.timer = timer;
			button.failBanner = banner;
			button.clickSound = click;
		});
	}

	static void Balance () {
		// Bar1 comes first, so its Start (speed 1, stopped) runs before Timer8's sets the level's speed.
		GameObject bar1 = Make ("Bar1", 0, -2);
		bar1.AddComponent<BoxCollider2D> ();
		Bar1Moving bar = bar1.AddComponent<Bar1Moving> ();
		Round round = Frame ();
		Timer8 timer = round.timer.AddComponent<Timer8> ();
		timer.timerBar = round.bar;
		timer.successBanner = round.success;
		timer.startedText = round.text;
		timer.bar1 = bar1;
		// Bar2 and Touch are bodies shared by Timer8, Bar1Moving and TouchController8; the Grandpa
		// body goes only to the controller.
		timer.bar2 = Body ("Bar2", 0, -3);
		timer.touch = Body ("Touch", 0, -4);
		timer.touch.AddComponent<Touch8> ();
		bar.bar2 = timer.bar2;
		bar.failBanner = round.fail;
		bar.timer = timer;
		TouchController8 controller = Make ("TouchController").AddComponent<TouchController8> ();
		controller.grandpa = Body ("Grandpa", 0, 0);
		controller.controller = timer.touch;
		controller.bar2 = timer.bar2;
		round.Buttons<ReturnGameClick8> ((button, banner) => {
			button.timer = timer;
			button.failBanner = banner;
			button.clickSound = click;
		});
	}

	// Scenes for the scripts that no scene of the game places yet.

	static void Walker () {
		Cam ("Main Camera", 0, 0, true, "MainCamera");
		GameObject body = Body ("Body", 0, 0);
		body.AddComponent<CenterOfMass> ().centerOfMass = Make ("Center", 0, -0.5f);
		GameObject leg1 = Body ("Leg1", -0.5f, -1.5f);
		GameObject leg2 = Body ("Leg2", 0.5f, -1.5f);
		foreach (GameObject part in new[] { body, leg1, leg2 }) {
			// Freezing both position and rotation keeps the three bodies from being moved by
			// physics.
			part.GetComponent<Rigidbody2D> ().constraints = RigidbodyConstraints2D.FreezePosition | RigidbodyConstraints2D.FreezeRotation;
		}
		leg1.AddComponent<BodyRotation> ();
		leg2.AddComponent<BodyRotation> ();
		Make ("Legs", 0, -1.7f).AddComponent<AnimationLegs> ().controller = body;

		GameObject person = Make ("Person", 0, 3);
		person.AddComponent<BoxCollider2D> ();
		// Person plays BodyAnim and BodyAnim2, each 0.5 s long.
		Animation animation = person.AddComponent<Animation> ();
		animation.AddClip ("BodyAnim", 0.5f);
		animation.AddClip ("BodyAnim2", 0.5f);
		ControlPerson control = person.AddComponent<ControlPerson> ();
		control.body = body.GetComponent<Rigidbody2D> ();
		control.leg1 = leg1.GetComponent<Rigidbody2D> ();
		control.leg2 = leg2.GetComponent<Rigidbody2D> ();
		// The touch controller holds the three GameObjects, while ControlPerson holds their
		// Rigidbody2D components.
		GameObject controller = Make ("Controller", 0, -4);
		controller.AddComponent<BoxCollider2D> ();
		TouchController touch = controller.AddComponent<TouchController> ();
		touch.body = body;
		touch.leg1 = leg1;
		touch.leg2 = leg2;
	}

	static void Grandpa () {
		Camera camera = Cam ("Main Camera", 0, 0, true, "MainCamera");
		GameObject grandpa = Make ("Grandpa", 0, -2);
		// Grandpa is shown at double size, and CameraMoving on the main camera is given him.
		grandpa.transform.localScale = new Vector3 (2, 2, 1);
		grandpa.AddComponent<GrandPaMove> ();
		camera.gameObject.AddComponent<CameraMoving> ().grandpa = grandpa;
	}

	static void Rod () {
		Cam ("Main Camera", 0, 0, true, "MainCamera");
		GameObject rod = Make ("Rod", 0, 0);
		rod.AddComponent<BoxCollider2D> ();
		RobScaling scaling = rod.AddComponent<RobScaling> ();
		scaling.fishingRob = Make ("FishingRob", 0, 0, rod);
		// FishingRob is scaled 8.71 × 14 inside Rod; TopRob sits 0.87 above TopRobMain, and Grip
		// sits 1 below Rod.
		scaling.fishingRob.transform.localScale = new Vector3 (8.71f, 14, 1);
		scaling.topRobMain = Make ("TopRobMain", 0, 0, rod);
		scaling.topRob = Make ("TopRob", 0, 0.87f, scaling.topRobMain);
		scaling.grip = Make ("Grip", 0, -1, rod);
	}
}
