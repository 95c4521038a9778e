/*
 * Builds the objects of the main game scene and the curved-world scene by hand, setting the fields
 * the Inspector would set, and makes the triggers that a "touch" command runs the player into.
 * MyGamePlay clears and refills the shared prefabs list through ItemPrefabs, and Trigger searches
 * that list, so a trigger copies a game prefab only while MyGamePlay is the loaded scene; in any
 * other scene it is a bare tagged collider. Hud builds the game canvas and its screens under
 * GameControl, and adds the listeners that show and hide the pause, common and exit panels. In the
 * curved-world scene, Ground stops falling rigidbodies at y = 0 and sends each one a collision
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using VacuumShaders.CurvedWorld;

/// <summary>The game scene and the curved-world scene.</summary>
public static partial class Scenes
{
	/// <summary>The game scene's item prefabs, for triggers the player runs into.</summary>
	static readonly List<GameObject> prefabs = new List<GameObject>();

	/// <summary>
	/// Trigger adds a TurnItem to a trigger of any of these tags, with the turn parsed from the
	/// touch command's kind.
	/// </summary>
	static readonly string[] wallTags = { "wallRight", "wallLeft", "WallLeftRight", "wallFullRight", "wallFullLeft", "wallSRight", "wallSLeft", "wallSLeftRight" };

	/// <summary>
	/// Gives the loaded prefab a tag and a Collider, so a copy of it can be handed over as the
	/// collider in OnTriggerEnter; the tag defaults to "Untagged".
	/// </summary>
	static GameObject Prefab(string name, string tag = "Untagged")
	{
		GameObject g = Engine.Prefab(name);
		g.tag = tag;
		g.AddComponent<Collider>();
		return g;
	}

	/// <summary>
	/// Sets every item to a duration of 10 and a sprint speed of 16, and records it in prefabs so
	/// that Trigger can find it by tag and name; the kind defaults to HideObj.
	/// </summary>
	static Item ItemPrefab(string name, string tag, Item.ItemKind kind = Item.ItemKind.HideObj)
	{
		Item item = Prefab(name, tag).AddComponent<Item>();
		item.itemKind = kind;
		item.duration = 10;
		item.sprintSpeed = 16;
		prefabs.Add(item.gameObject);
		return item;
	}

	/// <summary>
	/// Adds an animator with one state per name.
	/// </summary>
	static Animator Anim(GameObject g, params string[] states)
	{
		Animator a = g.AddComponent<Animator>();
		foreach (string s in states) {
			// Each state's path is "Base Layer." plus its name; "Dead" gets 1 as its last value
			// and every other state gets 0.6.
			a.AddState(s, "Base Layer." + s, s == "Dead" ? 1 : 0.6f);
		}
		return a;
	}

	/// <summary>A trigger of that tag where the player is: a copy of the game scene's prefab of
	/// that tag (the one named by kind, as in "touch Item special_box1", else the first), or a plain
	/// collider; a turn wall carries a TurnItem of the turn named by kind.</summary>
	public static Collider Trigger(string tag, string kind, Vector3 at)
	{
		// The list is searched only in the game scene, and only an exact tag and name match wins.
		// For example, "touch Item special_box1" copies the Magnet item, while a plain "touch
		// Item" falls back to empty_box1, the first prefab tagged Item in list order. A null kind
		// matches no name and goes straight to the fallback.
		GameObject prefab = Application.loadedLevelName != "MyGamePlay" ? null
			: prefabs.FirstOrDefault(p => p.tag == tag && p.name == kind) ?? prefabs.FirstOrDefault(p => p.tag == tag);
		GameObject g;
		if (prefab != null) {
			// The copy is placed at the player's position, with no rotation, and keeps the
			// prefab's tag, Collider and Item.
			g = (GameObject)UnityEngine.Object.Instantiate(prefab, at, Quaternion.identity);
		} else {
			// With no prefab found, for example for a wall tag or for any tag outside the game
			// scene, a new object named and tagged by the tag gets its own Collider.
			g = new GameObject(tag);
			g.tag = tag;
			g.transform.position = at;
			g.AddComponent<Collider>();
		}
		// A turn wall with no kind is a right turn.
		if (Array.IndexOf(wallTags, tag) >= 0) {
			g.AddComponent<TurnItem>().turnTypeItem = (TurnType)Enum.Parse(typeof(TurnType), kind ?? "RtTurn");
		}
		// Both branches put the Collider on g itself, so this finds that collider before looking
		// at any children.
		return g.GetComponentInChildren<Collider>();
	}

	static void MyGamePlay()
	{
		// The list is emptied first so that a rebuilt scene does not keep the previous build's
		// items, which Trigger would otherwise find ahead of the new ones.
		prefabs.Clear();
		Obj("AdMobInterstitial").AddComponent<AdMobPluginInterstitial>();
		Obj("AdMobVideo").AddComponent<AdmobPluginVideo>();

		GameObject world = Obj("World");
		GameAttribute run = world.AddComponent<GameAttribute>();
		run.starterSpeed = 10;
		run.life = 3;
		GameController steps = world.AddComponent<GameController>();
		steps.posStart = new Vector3(0, 0, -90);
		steps.speedAdd = 0.5f;
		steps.speedAddDistance = 100;
		missions goals = world.AddComponent<missions>();
		goals.rhinoSmashTarget = 3;
		goals.coinSpentTarget = 3000;
		goals.reviveTarget = 1;
		goals.monsterPlantTarget = 3;
		goals.slowPowerTarget = 1;
		goals.nutroPowerTarget = 1;

		GameObject sound = Obj("SoundManager");
		SoundManager sm = sound.AddComponent<SoundManager>();
		// All three sources sit on the one SoundManager object, each with a clip named after its
		// sound.
		sm.sounds = new[] { Sound(sound, "HitOBJ"), Sound(sound, "GetCoin"), Sound(sound, "rockBlast") };
		sm.bgmSound = Sound(sound, "bgm");
		sm.grandIntro = Sound(sound, "grandIntro");

		GameObject track = Obj("Track");
		BgWorld bg = track.AddComponent<BgWorld>();
		bg.strip_Prefab = Engine.Prefab("Strip");
		// GameWorld gets the 27 item prefabs in the order ItemPrefabs builds them.
		GameWorld gw = track.AddComponent<GameWorld>();
		gw.spawn_Prefab = Engine.Prefab("Spawn");
		gw.item_123_Prefab = ItemPrefabs();

		GameControl gc = Hud();

		GameObject camera = Obj("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(43, 43, -10);
		// The follow target is set further down, once the player exists.
		CameraFollow follow = camera.AddComponent<CameraFollow>();
		follow.distance = 6;
		follow.height = 4;
		follow.lookHeight = 1;
		follow.followSpeed = 5;
		follow.shakeTime = 0.3f;
		follow.shakeAmount = 0.2f;

		// These objects carry no components.
		Obj("basket");
		Obj("basketEffect");
		Obj("dustbin");
		Obj("smallbox");
		Obj("DustStorm");

		GameObject player = Obj("Player");
		player.tag = "Player";
		player.transform.position = steps.posStart;
		follow.target = player.transform;
		Controller c = player.AddComponent<Controller>();
		c.gravity = 20;
		c.jumpValue = 8;
		c.speedMove = 10;
		c.keyInput = true;
		c.touchInput = true;
		c.posRockBlast = new Vector3(0, 0, -70);
		// Rock4A comes through Prefab, so it is untagged and has a Collider; its explode script
		// starts disabled.
		GameObject rock = Prefab("Rock4A");
		rock.AddComponent<ClickOrTapToExplode>().enabled = false;
		c.rockBlastObj = rock;
		c.effectHit = Engine.Prefab("HitEffect");
		c.effectCoin = Engine.Prefab("CoinEffect");
		c.effectdust = Engine.Prefab("DustEffect");
		c.RhinoBloodEffect = Engine.Prefab("BloodEffect");
		c.coinRotate = Obj("CoinRotate").AddComponent<ItemAnimateCol>();
		// The animated model is a child of the player, so Play.Touch delivers to it as well.
		Anim(Obj("elephant", player), "Dead", "Right", "Left", "Dash", "LRDash", "FrontDash", "LeftDash", "RightDash");
		// Magnet is active from the start, while the children created with false below stay
		// inactive. Play.Touch skips inactive children, so RhinoShield gets no OnTriggerEnter
		// until something activates it.
		c.magnet = Obj("Magnet", player);
		c.magnet.AddComponent<Collider>();
		c.magnet.AddComponent<Magnet>();
		c.DustEffect = Obj("Dust", player, false);
		c.RhinoDustEffect = Obj("RhinoDust", player, false);
		c.RhinoShield = Obj("RhinoShield", player, false);
		c.RhinoShield.AddComponent<Collider>();
		c.RhinoShield.AddComponent<RhinoCollision>();
		c.RhinoAuto = Obj("RhinoAuto", player, false);
		c.rhinoSlowPowerUp = Obj("RhinoSlow", player, false);
		newTutorial tutorial = player.AddComponent<newTutorial>();
		// The five hint prefabs fill lab in the order of hints, from FoodHint at index 0 to
		// OilHint at 4.
		tutorial.lab = new GameObject[5];
		string[] hints = { "FoodHint", "BarrelHint", "BoxHint", "SharpHint", "OilHint" };
		for (int i = 0; i < 5; i++) {
			tutorial.lab[i] = Engine.Prefab(hints[i]);
		}
		Msgalert praise = player.AddComponent<Msgalert>();
		praise.Good_Job = Engine.Prefab("Good_Job");
		praise.Wow = Engine.Prefab("Wow");
		praise.Nice = Engine.Prefab("Nice");
		praise.Super = Engine.Prefab("Super");
		praise.Great_escape = Engine.Prefab("Great_escape");
	}

	/// <summary>GameWorld's prefabs in its PF order, each an Item.</summary>
	static List<GameObject> ItemPrefabs()
	{
		// Nine single items come first, then box1 to box18, which makes 27 entries; ItemPrefab
		// also adds each one to prefabs.
		var list = new List<GameObject>();
		list.Add(ItemPrefab("treasurebox", "box").gameObject);
		list.Add(ItemPrefab("food", "RhinoFood").gameObject);
		Item down = ItemPrefab("down_Obstacles", "Rhino");
		// Tapping is what blows an obstacle up, so the script is added disabled.
		down.gameObject.AddComponent<ClickOrTapToExplode>().enabled = false;
		list.Add(down.gameObject);
		Item up = ItemPrefab("up_Obstacles", "RhinoOnly", Item.ItemKind.TreeWallRhino);
		up.gameObject.AddComponent<ClickOrTapToExplode_Tree>().enabled = false;
		list.Add(up.gameObject);
		list.Add(ItemPrefab("empty_box1", "Item").gameObject);
		list.Add(ItemPrefab("empty_box2", "Item", Item.ItemKind.JumpDouble).gameObject);
		list.Add(ItemPrefab("empty_box3", "Item", Item.ItemKind.Multiply).gameObject);
		list.Add(ItemPrefab("special_box1", "Item", Item.ItemKind.Magnet).gameObject);
		list.Add(ItemPrefab("special_box2", "Item", Item.ItemKind.Sprint).gameObject);
		// The eighteen count boxes share the tag boxCnt and the default HideObj kind.
		for (int i = 1; i <= 18; i++) {
			list.Add(ItemPrefab("box" + i, "boxCnt").gameObject);
		}
		return list;
	}

	/// <summary>The game screen's canvas, run by GameControl.</summary>
	static GameControl Hud()
	{
		GameObject canvas = Obj("GameCanvas");
		GameControl gc = canvas.AddComponent<GameControl>();
		canvas.AddComponent<CanvasScaler>();
		gc.Game = canvas.AddComponent<Canvas>();
		// The second canvas is a root object of its own, not a child of GameCanvas.
		gc.Game2 = Obj("GameCanvas2").AddComponent<Canvas>();

		gc.Pause = Btn("Pause", canvas);
		gc.BoxCound = Txt("BoxCount", canvas);
		gc.decScore = Txt("SpentCoins", canvas);
		gc.Distance = Txt("Distance", canvas);
		gc.CrownCnt = Txt("Crowns", canvas);
		gc.mission1game = Obj("Mission1Game", canvas).AddComponent<UnityEngine.UI.Toggle>();
		gc.mission2game = Obj("Mission2Game", canvas).AddComponent<UnityEngine.UI.Toggle>();
		gc.mission3game = Obj("Mission3Game", canvas).AddComponent<UnityEngine.UI.Toggle>();
		gc.mission1gametext = Txt("Mission1GameText", canvas);
		gc.mission2gametext = Txt("Mission2GameText", canvas);
		gc.mission3gametext = Txt("Mission3GameText", canvas);
		gc.Shield = Btn("Shield", canvas);
		gc.Nutro = Btn("Nutro", canvas);
		gc.Slow = Btn("Slow", canvas);
		gc.AutoTransform = Btn("AutoTransform", canvas);
		gc.shieldPowCount = Txt("ShieldCount", canvas);
		gc.NutroCount = Txt("NutroCount", canvas);
		gc.SlowPowCount = Txt("SlowCount", canvas);
		gc.AutoCount = Txt("AutoCount", canvas);

		// These control buttons and panels are not stored on GameControl; they are reached only by
		// name.
		Btn("ControllBut", canvas);
		GameObject buttons = Obj("L/Rbutton", canvas);
		gc.LRbutton = buttons;
		Btn("controllLeftBut", buttons);
		Btn("controllRightBut", buttons);
		GameObject panel = Obj("Controll", canvas);
		Obj("ButtonTog", panel).AddComponent<UnityEngine.UI.Toggle>();
		Obj("SwipeTog", panel).AddComponent<UnityEngine.UI.Toggle>();
		Btn("controllClose", panel);

		// The pause screen starts inactive, so its buttons, although created active, are hidden
		// with it; Play.Active finds objects through GameObject.Find, which skips inactive ones,
		// so "click Resume" fails until Pause is clicked.
		gc.PauseScreen = Obj("PauseScreen", canvas, false);
		gc.Resume = Btn("Resume", gc.PauseScreen);
		gc.Restart = Btn("Restart", gc.PauseScreen);
		gc.PauseQuit = Btn("PauseQuit", gc.PauseScreen);
		// The pause screen's sound toggle is marked as the game screen's.
		SoundSetting(gc.PauseScreen, true);
		gc.mission1 = Obj("Mission1", gc.PauseScreen).AddComponent<UnityEngine.UI.Toggle>();
		gc.mission2 = Obj("Mission2", gc.PauseScreen).AddComponent<UnityEngine.UI.Toggle>();
		gc.mission3 = Obj("Mission3", gc.PauseScreen).AddComponent<UnityEngine.UI.Toggle>();
		gc.mission1text = Txt("Mission1Text", gc.PauseScreen);
		gc.mission2text = Txt("Mission2Text", gc.PauseScreen);
		gc.mission3text = Txt("Mission3Text", gc.PauseScreen);

		// The common buttons stay hidden until Pause shows them together with the pause screen.
		gc.CommonButtons = Obj("CommonButtons", canvas, false);
		gc.home = Btn("Home", gc.CommonButtons);
		gc.level = Btn("Level", gc.CommonButtons);
		gc.shop = Btn("Shop", gc.CommonButtons);
		gc.Free20Coins = Btn("Free20Coins", gc.CommonButtons);
		gc.Free50Coins = Btn("Free50Coins", gc.CommonButtons);

		// The Pause and Resume buttons also show and hide the pause screen, as wired in the Inspector.
		gc.Pause.onClick.AddListener(() => { gc.PauseScreen.SetActive(true); gc.CommonButtons.SetActive(true); });
		gc.Resume.onClick.AddListener(() => { gc.PauseScreen.SetActive(false); gc.CommonButtons.SetActive(false); });

		gc.GameoverScreen = Obj("GameoverScreen", canvas, false);
		gc.Retry = Btn("Retry", gc.GameoverScreen);
		gc.LeaderBoard = Btn("LeaderBoard", gc.GameoverScreen);
		gc.GameoverQuit = Btn("GameoverQuit", gc.GameoverScreen);
		gc.CurCoins = Txt("CurCoins", gc.GameoverScreen);
		gc.Total = Txt("Total", gc.GameoverScreen);
		gc.CurDist = Txt("CurDist", gc.GameoverScreen);
		gc.Best = Txt("Best", gc.GameoverScreen);
		// The revive panel is an active child of the hidden game-over screen, so it appears
		// whenever that screen is shown.
		gc.ReviveScreen = Obj("ReviveScreen", gc.GameoverScreen);
		gc.Revive = Btn("Revive", gc.ReviveScreen);
		gc.ReviveCloseButton = Obj("ReviveClose", gc.ReviveScreen).AddComponent<UIButton>();
		gc.ReviveProgress = Obj("ReviveProgress", gc.ReviveScreen).AddComponent<Image>();
		gc.Alert = Obj("Alert", canvas, false);

		gc.LevelEndScreen = Obj("LevelEndScreen", canvas, false);
		gc.LevelendLeaderBoard = Btn("LevelendLeaderBoard", gc.LevelEndScreen);
		gc.CurCoins1 = Txt("CurCoins1", gc.LevelEndScreen);
		gc.Total1 = Txt("Total1", gc.LevelEndScreen);
		gc.CurDist1 = Txt("CurDist1", gc.LevelEndScreen);
		gc.Best1 = Txt("Best1", gc.LevelEndScreen);
		gc.Player1 = Txt("Player1", gc.LevelEndScreen);
		gc.Player2 = Txt("Player2", gc.LevelEndScreen);
		gc.Player3 = Txt("Player3", gc.LevelEndScreen);

		GameObject exit = Obj("ExitPanel", canvas, false);
		// The exit panel has its own Canvas, which GameControl holds as Exit.
		gc.Exit = exit.AddComponent<Canvas>();
		gc.Yes = Btn("Yes", exit);
		// The quit buttons open the exit panel, as wired in the Inspector.
		gc.PauseQuit.onClick.AddListener(() => exit.SetActive(true));
		gc.GameoverQuit.onClick.AddListener(() => exit.SetActive(true));

		GameObject title = Obj("LevelTitle", canvas);
		LevelAnimateScript label = title.AddComponent<LevelAnimateScript>();
		label.lbl = Txt("LevelLabel", title);
		label.level = Obj("LevelBanner", title);
		// The banner's animator has no states.
		label.level.AddComponent<Animator>();
		return gc;
	}

	static void CurvedWorld()
	{
		// The curved-world scene shares no objects with the game scene, and its Player has the
		// Player tag, so Touch and Show find it.
		GameObject player = Obj("Player");
		player.tag = "Player";
		player.AddComponent<Player>();
		GameObject ground = Obj("Ground");
		ground.AddComponent<Collider>();
		ground.AddComponent<Ground>();
		GameObject camera = Obj("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(-10, 6, 0);
		camera.AddComponent<PlayerCamera>();
		Obj("CameraMove").AddComponent<CameraMove>().speed = 5;
		Obj("FPS").AddComponent<FPS>();
		for (int i = 0; i < 3; i++) {
			GameObject ball = Obj("Football" + (i + 1));
			// The x values are -4, -1 and 2 for i = 0, 1 and 2, all inside Ground's ±10 square, so
			// each ball drops from y = 5 onto the ground.
			ball.transform.position = new Vector3(i * 3 - 4, 5, 1);
			ball.AddComponent<Collider>();
			ball.AddComponent<Rigidbody>();
			ball.AddComponent<Football>();
			GameObject agent = Obj("Agent" + (i + 1));
			agent.AddComponent<NavMeshAgent>();
			agent.AddComponent<Agent>();
		}
		Spawner spawner = Obj("Spawner").AddComponent<Spawner>();
		spawner.spawnCount = 3;
		spawner.bunny = Engine.Prefab("Bunny");
		spawner.bear = Engine.Prefab("Bear");
		spawner.hellephant = Engine.Prefab("Hellephant");
		GameManager road = Obj("GameManager").AddComponent<GameManager>();
		road.chunk = Engine.Prefab("Chunk");
		// The script is added to the prefab itself, so every copy of the chunk carries it.
		road.chunk.AddComponent<MoveElement_Chunk>();
	}
}

/// <summary>The curved-world scene's ground: a square of the plane y = 0 that a falling body hits,
/// as the engine's physics would report it with OnCollisionEnter.</summary>
public class Ground : MonoBehaviour
{
	/// <summary>
	/// Half the side of the square, which spans -10 to 10 in both x and z.
	/// </summary>
	public float halfSize = 10;

	void FixedUpdate()
	{
		// Every rigidbody in the scene is checked on each physics step.
		foreach (Rigidbody body in UnityEngine.Object.FindObjectsOfType<Rigidbody>()) {
			Vector3 p = body.transform.position;
			// Only a body that is falling and has crossed y = 0 by less than one unit is caught:
			// one at y = -0.3 moving down inside the square is stopped, while one at y = -1.2 or
			// outside the square is left alone.
			if (body.velocity.y < 0 && p.y <= 0 && p.y > -1 && Mathf.Abs(p.x) <= halfSize && Mathf.Abs(p.z) <= halfSize) {
				body.velocity = Vector3.zero;
				// The collision carries this object's own Collider, which CurvedWorld adds before
				// Ground.
				body.SendMessage("OnCollisionEnter", new Collision(GetComponent<Collider>()));
			}
		}
	}
}
