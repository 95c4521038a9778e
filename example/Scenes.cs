/*
 * Maps each scene name to a builder that creates the scene's objects, adds their components and
 * sets their fields. Play.Start hands Build to Engine.BuildScene and adds Names to
 * Engine.SceneNames, so loading a scene runs its case here. Obj, Btn, Txt and Sound are the shared
 * helpers for these builders and for the game scene's builders. An object created inactive also
 * hides every child built under it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>What each scene file holds: its objects, their components and the values set in the
/// Inspector. Art (models, sounds, effects) is blank placeholder objects.</summary>
public static partial class Scenes
{
	/// <summary>
	/// Every name here has a case in Build. "LoadScene" and "loadScene" differ only in case, yet
	/// they build different scenes.
	/// </summary>
	public static readonly string[] Names = { "MainScreen", "LevelScene", "LoadScene", "loading", "MyGamePlay", "LeaderBoard",
		"EventControl", "WP_InAppControl", "loadScene", "MoreGamesControl", "CurvedWorld" };

	public static void Build(string scene)
	{
		switch (scene) {
			case "MainScreen": MainScreen(); break;
			case "LevelScene": LevelScene(); break;
			case "LoadScene":
			// Both loading names build the same scene.
			case "loading": LoadScene(); break;
			case "MyGamePlay": MyGamePlay(); break;
			case "LeaderBoard": Obj("LeaderBoard"); break;
			case "EventControl": EventScene(); break;
			case "WP_InAppControl": StoreScene(); break;
			case "loadScene": BoostScene(); break;
			case "MoreGamesControl": MoreGamesScene(); break;
			case "CurvedWorld": CurvedWorld(); break;
			// Any name outside Names throws, and Program prints the message prefixed with "? ".
			default: throw new ArgumentException("no scene " + scene);
		}
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		if (parent != null) {
			// Passing false keeps the child's local transform at its defaults instead of keeping
			// its world position.
			g.transform.SetParent(parent.transform, false);
		}
		g.SetActive(active);
		return g;
	}

	static Button Btn(string name, GameObject parent = null, bool active = true)
	{
		// The active flag passes straight through to Obj, so a hidden button can be made.
		return Obj(name, parent, active).AddComponent<Button>();
	}

	static Text Txt(string name, GameObject parent = null, string text = "")
	{
		Text t = Obj(name, parent).AddComponent<Text>();
		// The text is empty unless a caller passes one, as the more-games list does.
		t.text = text;
		return t;
	}

	static AudioSource Sound(GameObject g, string clip)
	{
		AudioSource s = g.AddComponent<AudioSource>();
		// The clip is a new object that carries only the sound's name.
		s.clip = new AudioClip { name = clip };
		return s;
	}

	static void MainScreen()
	{
		GameObject canvas = Obj("Canvas");
		canvas.AddComponent<Canvas>();
		buttonScript menu = canvas.AddComponent<buttonScript>();
		menu.Playbut = Btn("Play", canvas);
		menu.Playbut.gameObject.AddComponent<Animator>();
		menu.Exitbut = Btn("ExitDrawer", canvas);
		menu.Exitbut.gameObject.AddComponent<Animator>();
		menu.drawerBut = new Button[3];
		// The drawers are stored in this order, so drawerBut[1] is Setting, which gets the sound
		// toggle, and drawerBut[2] is Connect, which holds the link buttons.
		string[] drawers = { "Info", "Setting", "Connect" };
		for (int i = 0; i < 3; i++) {
			menu.drawerBut[i] = Btn(drawers[i], canvas);
			menu.drawerBut[i].gameObject.AddComponent<Animator>();
		}
		// The exit button is a child of the exit drawer.
		menu.exit = Btn("Exit", menu.Exitbut.gameObject);
		menu.levelScreen = Obj("LevelScreen", canvas);
		Animator slide = menu.levelScreen.AddComponent<Animator>();
		slide.AddState("left", "Base Layer.leftToRight ", 0.5f);
		slide.AddState("right", "Base Layer.rightToLeft", 0.5f);
		menu.levelScreen.AddComponent<InputHandler>();
		menu.levelClose = Obj("LevelClose", menu.levelScreen).AddComponent<UIButton>();
		string[] links = { "Rate", "MoreGames", "Like" };
		foreach (string link in links) {
			Button b = Btn(link, menu.drawerBut[2].gameObject);
			// url is declared inside the loop, so each listener keeps its own value; clicking Rate
			// passes the address ending in "rate".
			string url = "https://example.com/" + link.ToLower();
			b.onClick.AddListener(() => menu.clickUrl(url));
		}
		// On the main screen the toggle is not the game screen's.
		SoundSetting(menu.drawerBut[1].gameObject, false);
	}

	/// <summary>The sound toggle, wired in the Inspector to soundScript.sounds.</summary>
	static void SoundSetting(GameObject parent, bool gameScreen)
	{
		GameObject g = Obj("SoundToggle", parent);
		soundScript script = g.AddComponent<soundScript>();
		script.GameScreen = gameScreen;
		// The UIToggle's onChange calls soundScript.sounds.
		script.sound = g.AddComponent<UIToggle>();
		script.sound.onChange.Add(new EventDelegate(script.sounds));
	}

	static void LevelScene()
	{
		GameObject root = Obj("LevelSelect");
		setMissionsData levels = root.AddComponent<setMissionsData>();
		levels.buttons = new UIButton[30];
		// Builds thirty buttons, Level1 to Level30, each with a lock child numbered to match.
		for (int i = 0; i < 30; i++) {
			GameObject b = Obj("Level" + (i + 1), root);
			levels.buttons[i] = b.AddComponent<UIButton>();
			// Only Level1 starts enabled, since i is 0 only for the first button.
			levels.buttons[i].enabled = i == 0;
			Obj("lock" + (i + 1), b);
		}
		levels.Back = Btn("Back", root);
		levels.particle = Engine.Prefab("LockBlast");
		// The loading and alert panels start hidden.
		levels.loading = Obj("Loading", root, false);
		levels.Alert = Obj("Alert", root, false);
	}

	static void LoadScene()
	{
		GameObject root = Obj("Loading");
		LoadSceneAfter after = root.AddComponent<LoadSceneAfter>();
		after.waitTime = 2;
		after.msg = Txt("Tip", root);
		GameObject tips = Obj("LoadingTip", root);
		// LoadingTip has a Text of its own, but LoadingTips writes to the separate Title text.
		tips.AddComponent<Text>();
		tips.AddComponent<LoadingTips>().txt = Txt("Title", root);
	}

	static void EventScene()
	{
		GameObject root = Obj("Tutorial");
		EventControl control = root.AddComponent<EventControl>();
		control.Back = Btn("Back", root);
		control.Next = Btn("Next", root);
		control.TutorialBut = Obj("TutorialToggle", root).AddComponent<UnityEngine.UI.Toggle>();
		// The tutorial toggle starts on.
		control.TutorialBut.isOn = true;
	}

	static void StoreScene()
	{
		GameObject root = Obj("Store");
		WP_InAppControl store = root.AddComponent<WP_InAppControl>();
		store.message = Txt("Message", root);
		store.AlertBox = Obj("AlertBox", root, false);
		store.Home = Btn("Home", root);
		store.Play = Btn("Play", root);
	}

	static void BoostScene()
	{
		GameObject root = Obj("Boosts");
		root.AddComponent<loadScene>().BoostNext = Btn("BoostNext", root);
	}

	static void MoreGamesScene()
	{
		GameObject root = Obj("MoreGames");
		MoreGamesControl more = root.AddComponent<MoreGamesControl>();
		more.List = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Each entry starts hidden and holds a GameName text reading "Game 1" to "Game 3".
			more.List[i] = Obj("Game" + (i + 1), root, false);
			Txt("GameName", more.List[i], "Game " + (i + 1));
		}
	}
}
