using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The run in MyGamePlay, then the rules it rests on.</summary>
public class RunTests
{
	static GameAttribute Run { get { return GameAttribute.gameAttribute; } }
	static Controller Player { get { return Controller.instace; } }
	static Transform Camera { get { return GameObject.FindGameObjectWithTag("MainCamera").transform; } }
	static float Heading { get { return Player.transform.eulerAngles.y; } }

	/// <summary>A MyGamePlay run of level 1 with a box target of levelEnd, tutorial off, and
	/// more saved values; with running set, after the intro, the player running straight.</summary>
	static void Start(bool running, int levelEnd = 4, params object[] saved)
	{
		Game.Start("MyGamePlay", new object[] { "Level", 1, "LevelEnd", levelEnd, "Tutorial", "false", "Sound", "true" }.Concat(saved).ToArray());
		if (running) {
			Game.Run("wait 6");
		}
	}

	static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

	/// <summary>The placed items of a queue (0 or 1) of GameWorld: hurdles, boxes and food.</summary>
	static Item[] Placed(int queue)
	{
		return Engine.Scene().Select(g => g.GetComponent<Item>())
			.Where(i => i != null && i.itemActive && (i.name.StartsWith("Item[" + queue + "]") || i.name.StartsWith("foodGrp[" + queue + "]"))).ToArray();
	}

	// ---- the run ----

	[Fact]
	public void IntroPlaysThenPlayerRunsCameraFollowsDistanceCountsAndSpeedStepsUp()
	{
		Start(false);
		Game.Run("wait 1");
		Assert.True(Game.Reported("sound grandIntro"));
		Assert.True(Game.Active("Rock4A"));
		Assert.Equal(-90, Game.Player.z, 0.15);
		// the camera flies in at height 15
		Assert.Equal(15, Camera.position.y, 0.5);
		Assert.Equal("0", Game.Text("Distance"));

		Game.Run("wait 5");
		Assert.True(Game.Reported("sound rockBlast") && Game.Reported("sound bgm"));
		Assert.False(Game.Active("Rock4A"));
		Assert.InRange(Game.Player.z - Camera.position.z, 5, 8);
		Assert.InRange(Camera.position.y, 3.5f, 4.5f);
		int distance = int.Parse(Game.Text("Distance"));
		Assert.InRange(distance, 1, 30);

		Game.Run("wait 10");
		Assert.InRange(int.Parse(Game.Text("Distance")), distance + 95, distance + 110);
		Assert.InRange(Game.Player.z - Camera.position.z, 5, 8);
		Assert.Equal(10.5f, Run.speed);
		Game.NoErrors();
	}

	[Fact]
	public void KeysSwipesAndButtonsChangeLaneWDashesAndTheControlChoiceIsSaved()
	{
		Start(true);
		Game.Run("key A", "frames 25");
		Assert.Equal(-2.8f, Game.Player.x, 0.15);
		Game.Run("swipe right", "frames 25");
		Assert.Equal(0, Game.Player.x, 0.15);
		Game.Run("key D", "frames 25");
		Assert.Equal(2.8f, Game.Player.x, 0.15);
		Game.Run("key W");
		Assert.True(Player.DashFlag);

		Assert.False(Game.Active("controllLeftBut"));
		Game.Run("click ControllBut", "toggle ButtonTog", "click controllClose");
		Assert.Equal("button", Game.Saved("Mode"));
		Game.Run("click controllLeftBut", "frames 25");
		Assert.Equal(0, Game.Player.x, 0.15);
		Game.Run("click ControllBut", "toggle ButtonTog", "click controllClose");
		Assert.Equal("swipe", Game.Saved("Mode"));
		Assert.False(Game.Active("controllLeftBut"));
		Game.NoErrors();
	}

	/// <summary>The player runs into a turn wall; runs frames until the turn is done.</summary>
	static void Turn(string wallAndType)
	{
		Game.Run("touch " + wallAndType);
		for (int i = 0; i < 300 && Player.turnCol; i++) {
			Game.Run("frames 1");
		}
		Assert.False(Player.turnCol);
	}

	/// <summary>How far the camera is behind the player along the player's heading.</summary>
	static float CameraBehind { get { return Vector3.Dot(Player.transform.forward, Player.transform.position - Camera.position); } }

	[Fact]
	public void TurnWallsTurnPlayerAndCameraOntoTheNewHeadingAndLanes()
	{
		Start(true);
		Vector3 wall = Game.Player;
		Turn("wallRight RtTurn");
		Assert.Equal(90, Heading, 1);
		Assert.InRange(CameraBehind, 4, 8);
		Assert.True(Vector3.Dot(Camera.forward, Player.transform.forward) > 0.8f);
		Game.Run("key A", "frames 25");
		Assert.Equal(wall.z + 2.8f, Game.Player.z, 0.15);

		wall = Game.Player;
		Turn("wallLeft LtTurn");
		Assert.Equal(0, Heading, 1);
		Assert.InRange(CameraBehind, 4, 8);
		Assert.True(Vector3.Dot(Camera.forward, Player.transform.forward) > 0.8f);
		Game.Run("key D", "frames 25");
		Assert.Equal(wall.x + 2.8f, Game.Player.x, 0.15);
		Game.NoErrors();
	}

	[Fact]
	public void StripsAreLaidAheadInTwoQueuesWithTheirHurdlesAndTheLevelEndStripComes()
	{
		Start(false);
		Game.Run("wait 20");
		Assert.Equal(3, GameWorld.instance.StripCount);
		Assert.Equal(new Vector3(0, 0, 192), At("Strip[0]"));
		Assert.Equal(new Vector3(0, 0, 96), At("Strip[1]"));
		Assert.InRange(Game.Player.z, 96, 192);

		// the second strip, laid on the second queue, carries its style's hurdles, food and boxes
		Item[] second = Placed(1);
		Assert.Contains(second, i => i.name.StartsWith("foodGrp"));
		Assert.Contains(second, i => i.tag == "Rhino");
		Assert.All(second, i => Assert.InRange(i.transform.position.z, 96, 192));

		// past half the box target of 4, the third strip is the level-end strip: its treasure box
		Assert.Equal(new[] { "Item[0][0][0]" }, Placed(0).Select(i => i.name));
		Assert.Equal(new Vector3(0, 0.3f, 228), At("Item[0][0][0]"));
		Game.NoErrors();
	}

	[Fact]
	public void FoodBoxesObstaclesDashesPickupsAndCounts()
	{
		Start(true);
		Game.Run("touch RhinoFood");
		Assert.Equal(4, Run.coin);
		Assert.True(Game.Reported("sound GetCoin"));
		Game.Run("frames 60");
		Assert.Equal(new Vector3(-100, -100, -100), At("food(Clone)"));

		Game.Run("touch boxCnt");
		Assert.Equal("1/4", Game.Text("BoxCount"));

		float cameraX = Camera.position.x;
		Game.Run("touch Herofall");
		Assert.Equal(2, Run.life);
		Assert.True(Game.Reported("sound HitOBJ"));
		Assert.NotEqual(cameraX, Camera.position.x, 3);

		Game.Run("key W", "touch Rhino");
		Assert.False(Game.Active("down_Obstacles(Clone)"));
		Assert.Equal(2, Run.life);

		Game.Run("touch Item special_box1");
		Assert.True(Player.magnet.activeSelf);

		Game.Run("touch AchieveWoodSharp", "touch smash");
		Assert.Equal(1, Run.sharpCount);
		Assert.Equal(1, Game.SavedInt("WoodSharpCount"));
		Assert.Equal(1, Run.smashCount);
		Game.NoErrors();
	}

	// ---- steering rules ----

	/// <summary>Drags the pointer by (dx, dy) in one frame from the middle lane, where a sideways
	/// direction is not used up, and returns the direction the swipe gave before the finger lifts.</summary>
	static string Drag(float dx, float dy)
	{
		FieldInfo stand = typeof(Controller).GetField("positionStand", BindingFlags.NonPublic | BindingFlags.Instance);
		stand.SetValue(Player, System.Enum.Parse(stand.FieldType, "Middle"));
		Vector3 from = new Vector3(640, 360, 0), to = from + new Vector3(dx, dy, 0);
		Input.SetPointer(true, from);
		Engine.Frame();
		Input.SetPointer(true, to);
		Engine.Frame();
		object d = typeof(Controller).GetField("directInput", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Player);
		Input.SetPointer(false, to);
		Engine.Frame();
		return d.ToString();
	}

	[Fact]
	public void SwipeAngle_SidewaysSteepAndShallowSwipesGiveTheirDirection()
	{
		Start(true);
		// more than 20 sideways and under 45 degrees (38) from the x axis
		Assert.Equal("Right", Drag(70, 55));
		Assert.Equal("Right", Drag(70, -55));
		Assert.Equal("Left", Drag(-70, 55));
		Assert.Equal("Left", Drag(-70, -55));
		// more than 20 sideways, but steeper than 45 degrees (51)
		Assert.Equal("Up", Drag(50, 62));
		Assert.Equal("Up", Drag(-50, 62));
		Assert.Equal("Down", Drag(50, -62));
		Assert.Equal("Down", Drag(-50, -62));
		// 20 or less sideways: the vertical branches
		Assert.Equal("Up", Drag(10, 70));
		Assert.Equal("Up", Drag(-10, 70));
		Assert.Equal("Down", Drag(10, -70));
		Assert.Equal("Down", Drag(-10, -70));
		// too short a drag gives nothing
		Assert.Equal("Null", Drag(15, -15));
		Game.NoErrors();
	}

	[Fact]
	public void Lanes_ChangeOneAtATimeAndAHeldSwipeMovesOneLane()
	{
		Start(true);
		Game.Run("key A", "frames 25", "key A", "frames 25");
		Assert.Equal(-2.8f, Game.Player.x, 0.15);
		Game.Run("key D", "frames 25");
		Assert.Equal(0, Game.Player.x, 0.15);
		Game.Run("key A", "frames 25", "swipe right", "frames 25");
		Assert.Equal(0, Game.Player.x, 0.15);
		Game.NoErrors();
	}

	[Fact]
	public void Lanes_SavedButtonModeShowsTheButtonsAndSwipesAreIgnored()
	{
		Start(true, 4, "Mode", "button");
		Assert.True(Game.Active("controllLeftBut"));
		Game.Run("swipe left", "frames 25");
		Assert.Equal(0, Game.Player.x, 0.15);
		Game.Run("click controllRightBut", "frames 25");
		Assert.Equal(2.8f, Game.Player.x, 0.15);
		Game.NoErrors();
	}

	/// <summary>With no keys to clear it, a swipe's direction stays set while the finger is down
	/// and a button's until the next one; from a side lane either still moves one lane.</summary>
	[Fact]
	public void Lanes_WithoutKeysAHeldDirectionFromASideLaneStopsInTheMiddle()
	{
		Start(true);
		Player.keyInput = false;
		Game.Run("swipe left", "frames 25", "swipe right", "frames 25");
		Assert.Equal(0, Game.Player.x, 0.15);
		Game.Run("click ControllBut", "toggle ButtonTog", "click controllClose");
		Game.Run("click controllRightBut", "frames 25", "click controllLeftBut", "frames 50");
		Assert.Equal(0, Game.Player.x, 0.15);
		Game.NoErrors();
	}

	[Fact]
	public void Dash_OnlyOnTheGroundAndSPullsThePlayerDownInTheAir()
	{
		Start(true, 4, "TotalGems", 20);
		Game.Run("touch Herofall", "touch Herofall", "touch Herofall", "wait 3", "click Revive", "frames 44");
		// dropped in from y 14 by the revive, and falling
		float y = Game.Player.y;
		Assert.InRange(y, 12, 14);
		Game.Run("key W");
		Assert.False(Player.DashFlag);
		Game.Run("frames 3");
		float fall = y - Game.Player.y;
		y = Game.Player.y;
		Game.Run("key S", "frames 2");
		Assert.True(y - Game.Player.y > fall + 1.2f);
		Game.NoErrors();
	}

	// ---- turn rules ----

	[Theory]
	[InlineData("wallLeft", "LtTurn", null, 270, 2, 0, 0, -2.8f)]
	[InlineData("wallRight", "RtLngTurn", null, 90, 1, 0, 3, 2.8f)]
	[InlineData("wallRight", "RtTurn", "touch wallLeft LtTurn", 0, 0, 0, 0, -2.8f)]
	[InlineData("wallFullRight", "FullRtTurn", null, -1, 2, 0, 0, -1.8f)]
	[InlineData("wallFullLeft", "FullLtTurn", null, -1, 1, 0, 0, 2.8f)]
	[InlineData("wallSRight", "SRt", null, 0, 0, 8, 8, -2.8f)]
	[InlineData("wallSLeft", "SLt", null, 0, 0, -8, 8, -2.8f)]
	[InlineData("WallLeftRight", "LtRtTurn", "key A", 270, 2, 0, 0, -2.8f)]
	[InlineData("WallLeftRight", "LtRtTurn", "key D", 90, 1, 0, 0, 2.8f)]
	public void Turns_EachWallEndsOnItsHeadingWithLanesAroundTheNewMiddleAndTheCameraBehind(string wall, string turn, string before, float heading, int moveStyle, float dx, float dz, float leftOff)
	{
		Start(true);
		if (before != null) {
			Game.Run(before, "frames 150");
		}
		Vector3 at = Game.Player;
		Turn(wall + " " + turn);
		Assert.Equal(moveStyle, Player.moveStyle);
		if (heading >= 0) {
			Assert.Equal(heading, Heading, 1);
		}
		// straight ahead the lanes lie along x, after a turn to either side along z
		float middle = moveStyle == Controller.MOVING_STRAIGHT ? at.x + dx : at.z + dz;
		Assert.Equal(middle, Player.posMiddleRef, 1);
		Assert.Equal(middle + leftOff, Player.posLeftRef, 1);
		Assert.Equal(middle - leftOff, Player.posRightRef, 1);
		Vector3 p = Game.Player;
		Assert.Equal(middle, moveStyle == Controller.MOVING_STRAIGHT ? p.x : p.z, 1);
		Assert.True(CameraBehind > 4);
		Game.NoErrors();
	}

	// ---- track rules ----

	[Theory]
	[InlineData(1, 0, 36)]	// half of 1 is 0: the first strip, on the first queue, is the level end
	[InlineData(2, 1, 132)]	// half of 2 is 1: the second strip, on the second queue
	public void LevelEnd_OnlyTheFirstStripPastHalfTheTargetGetsTheBoxThenEmptyStripsFollow(int levelEnd, int queue, float boxZ)
	{
		Start(false, levelEnd);
		string box = "Item[" + queue + "][0][0]";
		Game.Run("wait 12");
		Assert.Equal(2, GameWorld.instance.StripCount);
		Assert.Equal(new[] { box }, Placed(queue).Select(i => i.name));
		Assert.Equal(new Vector3(0, 0.3f, boxZ), At(box));

		// the strips after it are empty (style 164); the third strip clears the first one's items
		Game.Run("wait 8");
		Assert.Equal(3, GameWorld.instance.StripCount);
		Assert.Equal(queue == 1 ? new[] { box } : new string[0], Placed(0).Concat(Placed(1)).Select(i => i.name));
		Game.NoErrors();
	}

	[Fact]
	public void LevelEnd_TheTreasureBoxTakesThePlayerToTheMiddleAndInputStops()
	{
		Start(true);
		Game.Run("key A", "frames 25", "touch box", "frames 25");
		Assert.Equal(0, Game.Player.x, 0.15);
		Game.Run("key D", "frames 25");
		Assert.Equal(0, Game.Player.x, 0.15);
		Game.NoErrors();
	}

	// ---- pickup and hit rules ----

	[Fact]
	public void Rhino_SmashedOnlyWhileDashingElseAHit()
	{
		Start(true);
		Game.Run("touch Rhino");
		Assert.Equal(2, Run.life);
		Assert.True(Game.Active("down_Obstacles(Clone)"));

		// the dash is over once its animation has played
		Game.Run("key W", "frames 35", "touch RhinoOnly");
		Assert.Equal(1, Run.life);
		Assert.True(Game.Active("up_Obstacles(Clone)"));

		Game.Run("key W", "touch RhinoOnly");
		Assert.Equal(1, Run.life);
		Assert.Single(Engine.Scene(), g => g.name == "up_Obstacles(Clone)");
		Game.NoErrors();
	}

	[Fact]
	public void Sprint_HoldsSpeedAndLivesThenSpeedIsRebuiltFromTheStepsTaken()
	{
		Start(true);
		Game.Run("touch Item special_box2");
		Assert.Equal(16, Run.speed);
		Game.Run("touch Herofall");
		Assert.Equal(3, Run.life);

		// the sprint's 10 s count only from z 0 on, where the track starts
		Game.Run("wait 11");
		Assert.InRange(Run.distance, 100, 200);
		Assert.Equal(0, GameController.instace.countAddSpeed);
		Assert.Equal(16, Run.speed);

		Game.Run("wait 2");
		Assert.InRange(Run.distance, 200, 300);
		Assert.False(Run.PowerUpActive);
		Assert.Equal(11, Run.speed);
		Game.NoErrors();
	}

	/// <summary>The slow power-up (20 s) and a double jump (10 s) each run down their own time.</summary>
	[Fact]
	public void SlowPowerUpAndDoubleJumpKeepTheirOwnTimes()
	{
		Start(true, 4, "SlowMotionBoost", 1);
		Game.Run("click Slow", "touch Item empty_box2", "wait 6");
		Assert.True(Player.isDoubleJump);
		Game.Run("wait 5");
		Assert.False(Player.isDoubleJump);
		Assert.Equal(7, Run.speed);
		Game.NoErrors();
	}

	[Fact]
	public void Food_WithAPowerUpCountsSixAndFliesToThePlayerNotTheBasket()
	{
		Start(true);
		Game.Run("touch Item special_box2", "touch RhinoFood");
		// the player and its magnet each take the food
		Assert.Equal(12, Run.coin);
		Assert.Equal(0, Run.dummyCoin);
		Game.Run("frames 5");
		Assert.Equal(new Vector3(-100, -100, -100), At("food(Clone)"));
		Game.NoErrors();
	}
}
