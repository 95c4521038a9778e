/*
 * Each test drives the MyGamePlay scene through the Game harness: Start loads the scene with fixed
 * defaults plus that test's saved values, Game.Run then scripts time, touches, clicks and keys in
 * order, and the asserts read HUD text, saved values and the shared GameAttribute state. Start
 * must come before any Game.Run, because every check reads the scene it loaded. PlayToGameOver is
 * the common script for tests that need a finished run, and the coin totals they expect come from
 * its single food pickup.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The game screen (boosts, HUD and pause, game over, missions, free coins,
/// leaving, tutorial hints, praise, level label), then the rules they rest on.</summary>
public class ScreenTests
{
	/// <summary>
	/// A getter, not a cached field, so after Restart or Retry it reads whatever instance the
	/// static holds at that moment.
	/// </summary>
	static GameAttribute Run { get { return GameAttribute.gameAttribute; } }

	/// <summary>MyGamePlay on level 1 with a box target of 4, tutorial off and sound on, plus
	/// these saved values.</summary>
	static void Start(params object[] saved)
	{
		// Pairs passed in are appended after the defaults, and tests such as Start("Level", 4) or
		// Start("Tutorial", "true") rely on a later pair overriding the default of the same name.
		Game.Start("MyGamePlay", new object[] { "Level", 1, "LevelEnd", 4, "Tutorial", "false", "Sound", "true" }.Concat(saved).ToArray());
	}

	/// <summary>Past the intro, the player picks up one food (4 coins) and runs into obstacles
	/// until the last life is gone; the game-over screen opens two seconds later.</summary>
	static void PlayToGameOver()
	{
		// Traced: life starts at 3 and each Herofall takes one, so the third hit leaves 0. With a
		// saved TotalCoin of 100, the banked total is 100 + 4 = 104.
		Game.Run("wait 5", "touch RhinoFood", "touch Herofall", "touch Herofall", "touch Herofall", "wait 2.5");
	}

	/// <summary>
	/// GameObject.Find only sees active objects, so the toggle has to be showing when this is
	/// called.
	/// </summary>
	static bool On(string toggle) { return GameObject.Find(toggle).GetComponent<UnityEngine.UI.Toggle>().isOn; }

	// ---- the game screen ----

	[Fact]
	public void HeadStartIsSpentAtTheStartAndEachPowerUpSpendsOneCount()
	{
		// Each boost is saved at 1, so each spend below has to leave that boost's count at 0.
		Start("HeadstartBoost", 1, "ShieldBoost", 1, "NutropowerBoost", 1, "SlowMotionBoost", 1, "AutoTransformBoost", 1);
		// One frame is enough for the head start to be spent at the start of the run.
		Game.Run("frames 1");
		Assert.Equal(0, Game.SavedInt("HeadstartBoost"));
		Assert.Equal(16, Run.speed);
		Assert.False(Game.Active("elephant"));

		Game.Run("wait 5", "click Shield");
		Assert.Equal("0", Game.Text("ShieldCount"));
		Assert.Equal(0, Game.SavedInt("ShieldBoost"));
		Assert.True(Game.Active("RhinoShield"));
		// The expected speeds 16, 15, 7 and 16 follow the clicks in this order, so moving one
		// click changes the values expected after it.
		Assert.Equal(15, Run.speed);

		Game.Run("click Slow");
		Assert.Equal("0", Game.Text("SlowCount"));
		Assert.Equal(0, Game.SavedInt("SlowMotionBoost"));
		Assert.Equal(7, Run.speed);

		Game.Run("click Nutro");
		Assert.Equal("0", Game.Text("NutroCount"));
		Assert.Equal(0, Game.SavedInt("NutropowerBoost"));
		Assert.Equal(16, Run.speed);

		Game.Run("click AutoTransform");
		Assert.Equal("0", Game.Text("AutoCount"));
		Assert.Equal(0, Game.SavedInt("AutoTransformBoost"));
		Game.NoErrors();
	}

	[Fact]
	public void HudCountsAndPauseResumeEscapeAndRestart()
	{
		Start();
		// One boxCnt touch against the target of 4 gives "1/4".
		Game.Run("wait 5", "touch boxCnt", "frames 1");
		Assert.Equal("1/4", Game.Text("BoxCount"));
		Assert.Equal("0", Game.Text("SpentCoins"));
		Assert.True(int.Parse(Game.Text("Distance")) > 0);

		Game.Run("click Pause");
		Assert.True(Game.Active("PauseScreen"));
		string distance = Game.Text("Distance");
		float z = Game.Player.z;
		// Exact equality on z holds because nothing moves while paused.
		Game.Run("frames 25");
		Assert.Equal(distance, Game.Text("Distance"));
		Assert.Equal(z, Game.Player.z);

		Game.Run("click Resume", "frames 25");
		Assert.False(Game.Active("PauseScreen"));
		Assert.True(Game.Player.z > z);

		// Escape toggles the pause both ways, and Run.pause follows the screen.
		Game.Run("key Escape");
		Assert.True(Game.Active("PauseScreen"));
		Assert.True(Run.pause);
		Game.Run("key Escape");
		Assert.False(Game.Active("PauseScreen"));
		Assert.False(Run.pause);

		// Within one frame Restart zeroes the HUD and puts the player back at z -90, the intro
		// start.
		Game.Run("click Pause", "click Restart", "frames 1");
		Assert.False(Game.Active("PauseScreen"));
		Assert.Equal("0", Game.Text("Distance"));
		Assert.Equal("0/4", Game.Text("BoxCount"));
		Assert.Equal(-90, Game.Player.z, 1);
		Game.Run("wait 5");
		Assert.True(int.Parse(Game.Text("Distance")) > 0);
		Game.NoErrors();
	}

	[Fact]
	public void LastLifeShowsGameOverWithCoinsBankedOnceAndReviveSpendsTenGems()
	{
		Start("TotalCoin", 100, "TotalGems", 10);
		PlayToGameOver();
		Assert.True(Game.Active("GameoverScreen"));
		Assert.Equal("104", Game.Text("Total"));
		Assert.Equal(104, Game.SavedInt("TotalCoin"));
		// The cast truncates, which matches the whole metres shown with " M". With no best saved
		// before, this run's distance also becomes the best.
		int distance = (int)Run.distance;
		Assert.True(distance > 0);
		Assert.Equal(distance + " M", Game.Text("CurDist"));
		Assert.Equal(distance + " M", Game.Text("Best"));
		Assert.Equal(distance, Game.SavedInt("Distance"));

		// Exactly 10 gems pays for one revive, leaving 0 gems and 1 life.
		Game.Run("click Revive");
		Assert.Equal(0, Game.SavedInt("TotalGems"));
		Assert.Equal("0", Game.Text("Crowns"));
		Assert.False(Game.Active("GameoverScreen"));
		Assert.Equal(1, Run.life);
		Game.Run("wait 3");
		Assert.True(Run.distance > distance);

		// The second game over and ReviveClose bank only the food taken since the revive.
		Game.Run("touch RhinoFood", "touch Herofall", "wait 2.5");
		// 104 already banked plus 4 from the one new food gives 108.
		Assert.Equal("108", Game.Text("Total"));
		Game.Run("click ReviveClose");
		Assert.Equal(108, Game.SavedInt("TotalCoin"));
		Game.NoErrors();
	}

	[Fact]
	public void MissionsShowAndAFinishedLevelOpensTheNext()
	{
		// Level2 starts locked; finishing level 1 saves it as "true", which LevelScene then reads
		// to unlock lock2 while lock3 stays locked.
		Start("Level2", "false", "FinalLevel", 1);
		Game.Run("wait 5");
		Assert.Equal("Collect 4 boxes", Game.Text("Mission1GameText"));
		Assert.False(On("Mission1Game"));
		Assert.False(Game.Active("Mission2Game"));

		// Four boxes meet the target of 4. The two frames let the level-end screen open, and
		// Total1 is the 4 coins from the one food.
		Game.Run("touch RhinoFood", "touch boxCnt", "touch boxCnt", "touch boxCnt", "touch boxCnt", "frames 2");
		Assert.True(On("Mission1Game"));
		Assert.True(Game.Active("LevelEndScreen"));
		Assert.Equal("4/4", Game.Text("CurCoins1"));
		Assert.Equal("4", Game.Text("Total1"));
		Assert.Equal("true", Game.Saved("Level2"));
		// no hit saved the distance: the level end saves it as the best
		Assert.Equal((int)Run.distance + " M", Game.Text("Best1"));
		Assert.Equal((int)Run.distance, Game.SavedInt("Distance"));

		Play.Start("LevelScene");
		Game.Run("frames 2");
		Assert.False(Game.Active("lock2"));
		Assert.True(GameObject.Find("Level2").GetComponent<UIButton>().enabled);
		Assert.True(Game.Active("lock3"));
		Game.NoErrors();
	}

	[Fact]
	public void FreeCoinsFromAnInterstitialAndAVideo()
	{
		Start("TotalCoin", 100);
		// Coins go 100 to 120 after the interstitial, then 120 to 170 after the video.
		Game.Run("wait 5", "click Pause", "click Free20Coins", "frames 3");
		Assert.True(Game.Reported("ad shown"));
		Assert.Equal(120, Game.SavedInt("TotalCoin"));
		Game.Run("click Free50Coins", "frames 3");
		Assert.Equal(170, Game.SavedInt("TotalCoin"));
		Game.NoErrors();
	}

	[Fact]
	public void HomeFromPauseBanksTheRunAndLoadsTheMainScreen()
	{
		Start("TotalCoin", 100);
		Game.Run("wait 5", "touch RhinoFood", "click Pause");
		int distance = (int)Run.distance;
		// Home banks 104 coins and the distance before the scene change, then LoadScene gives way
		// to MainScreen within 3 s.
		Game.Run("click Home");
		Assert.Equal("LoadScene", Game.Scene);
		Assert.Equal(104, Game.SavedInt("TotalCoin"));
		Assert.Equal(distance, Game.SavedInt("Distance"));
		Game.Run("wait 3");
		Assert.Equal("MainScreen", Game.Scene);
		Game.NoErrors();
	}

	[Fact]
	public void TutorialHintsFollowTheTagsUntilTheOilBarrel()
	{
		Start("Tutorial", "true");
		Game.Run("wait 5", "touch RhinoFood");
		Assert.True(Game.Active("FoodHint(Clone)"));
		Game.Run("touch AchieveBarrel");
		Assert.True(Game.Active("BarrelHint(Clone)"));
		Assert.False(Game.Active("FoodHint(Clone)"));
		Game.Run("touch MsgAlert");
		Assert.False(Game.Active("BarrelHint(Clone)"));
		// The oil barrel ends the tutorial and saves it as "false", so the food touch after it
		// shows no hint.
		Game.Run("touch oilBareel");
		Assert.True(Game.Active("OilHint(Clone)"));
		Assert.Equal("false", Game.Saved("Tutorial"));
		Game.Run("touch RhinoFood");
		Assert.False(Game.Active("FoodHint(Clone)"));
		Game.NoErrors();
	}

	static readonly string[] praise = { "Good_Job", "Wow", "Nice", "Super", "Great_escape" };

	/// <summary>
	/// Only active clones are found, so this returns the praise objects that are showing.
	/// </summary>
	static GameObject[] Praise() { return praise.Select(p => GameObject.Find(p + "(Clone)")).Where(g => g != null).ToArray(); }

	[Fact]
	public void FromLevelFourAMsgAlertShowsOnePraise()
	{
		Start("Level", 4);
		Game.Run("wait 5", "touch MsgAlert");
		// Assert.Single fails unless exactly one of the five kinds is showing.
		GameObject shown = Assert.Single(Praise());
		Assert.Equal(new Vector3(0, 4, 0), shown.transform.position);
		Game.NoErrors();
	}

	[Fact]
	public void LevelLabelReadsNextLevelAtALevelEnd()
	{
		// With a target of one box, a single boxCnt ends the level, changing the label and
		// enabling the banner's animator.
		Start("LevelEnd", 1);
		Game.Run("frames 1");
		Assert.Equal("LEVEL", Game.Text("LevelLabel"));
		Assert.False(GameObject.Find("LevelBanner").GetComponent<Animator>().enabled);
		Game.Run("wait 5", "touch boxCnt", "frames 2");
		Assert.Equal("NXT LEVEL", Game.Text("LevelLabel"));
		Assert.True(GameObject.Find("LevelBanner").GetComponent<Animator>().enabled);
		Game.NoErrors();
	}

	// ---- the rules they rest on ----

	/// <summary>GameControl.moveToLevel (leaving from pause) and EnableGameOver bank the run's
	/// coins less those spent, and nothing when more were spent than collected.</summary>
	[Theory]
	[InlineData("Home", 1, 103)]
	[InlineData("Home", 10, 100)]
	[InlineData("GameOver", 10, 100)]
	public void CoinBankingAddsCoinsLessSpentAndNeverGoesBelowZero(string way, float spent, int total)
	{
		Start("TotalCoin", 100);
		Game.Run("wait 5", "touch RhinoFood");
		// Set after the food is taken. Traced: 100 + 4 - 1 = 103, and with 10 spent against 4
		// collected nothing is added, so the total stays 100.
		Run.decCoin = spent;
		if (way == "Home") {
			Game.Run("click Pause", "click Home");
		} else {
			Game.Run("touch Herofall", "touch Herofall", "touch Herofall", "wait 2.5");
			// Only the game-over path has a Total label to check.
			Assert.Equal("" + total, Game.Text("Total"));
		}
		Assert.Equal(total, Game.SavedInt("TotalCoin"));
	}

	[Fact]
	public void ReviveWithFewerThanTenGemsShowsTheAlertAndSpendsNothing()
	{
		// Nine gems is one short of the revive price.
		Start("TotalGems", 9);
		PlayToGameOver();
		Game.Run("click Revive", "frames 10");
		Assert.True(Game.Active("Alert"));
		Assert.Equal(9, Game.SavedInt("TotalGems"));
		Assert.True(Game.Active("GameoverScreen"));
		Assert.Equal(0, Run.life);
		Assert.False(Run.isPlaying);
	}

	[Fact]
	public void RetryAfterGameOverStartsAFreshRun()
	{
		Start();
		PlayToGameOver();
		Game.Run("click Retry");
		Assert.False(Game.Active("GameoverScreen"));
		// Retry also has to hide CommonButtons, and the run starts again with 3 lives at z -90.
		Assert.False(Game.Active("CommonButtons"));
		Assert.Equal(3, Run.life);
		Assert.Equal(-90, Game.Player.z, 1);
		Game.Run("wait 5");
		Assert.True(Run.distance > 0);
		Game.NoErrors();
	}

	[Fact]
	public void PowerUpsAtZeroSpendNothingAndDoNothing()
	{
		Start();
		// With nothing saved, none of these clicks may change a count, the speed of 10 or the
		// elephant.
		Game.Run("wait 5", "click Shield", "click Nutro", "click Slow", "click AutoTransform");
		foreach (string label in new[] { "ShieldCount", "NutroCount", "SlowCount", "AutoCount" }) {
			Assert.Equal("0", Game.Text(label));
		}
		foreach (string key in new[] { "ShieldBoost", "NutropowerBoost", "SlowMotionBoost", "AutoTransformBoost" }) {
			Assert.Equal(0, Game.SavedInt(key));
		}
		Assert.Equal(10, Run.speed);
		Assert.False(Run.PowerUpActive);
		Assert.False(Game.Active("RhinoShield"));
		Assert.True(Game.Active("elephant"));
		Assert.Equal(0, Run.shieldCount + Run.nutroCount + Run.slowCount);
	}

	/// <summary>With both saved, the mega head start (40 s) is spent and the normal one kept; with
	/// the tutorial on neither is spent.</summary>
	[Theory]
	[InlineData("false", 0, 1, 40)]
	[InlineData("true", 1, 1, 0)]
	public void HeadStartChoiceMegaWinsAndBothNeedTheTutorialOff(string tutorial, int mega, int normal, float sprint)
	{
		// Row one: the mega boost goes 1 to 0, the normal one stays at 1 and the sprint lasts 40
		// s. Row two, with the tutorial on, keeps both and has no sprint.
		Start("Tutorial", tutorial, "MegaheadstartBoost", 1, "HeadstartBoost", 1);
		Game.Run("frames 1");
		Assert.Equal(mega, Game.SavedInt("MegaheadstartBoost"));
		Assert.Equal(normal, Game.SavedInt("HeadstartBoost"));
		Assert.Equal(sprint, Controller.instace.timeSprint);
		// The elephant is hidden exactly when a sprint runs, so one line covers both rows.
		Assert.Equal(sprint > 0, !Game.Active("elephant"));
	}

	/// <summary>Controller.Reset spends a saved head start again when Restart starts a new run.</summary>
	[Theory]
	[InlineData("MegaheadstartBoost")]
	[InlineData("HeadstartBoost")]
	public void RestartSpendsAnotherSavedHeadStart(string boost)
	{
		// A count of 2 traces to 0: one is spent at the start and one at the Restart.
		Start(boost, 2);
		Game.Run("wait 5", "click Pause", "click Restart");
		Assert.Equal(0, Game.SavedInt(boost));
		Assert.True(Run.PowerUpActive);
	}

	[Fact]
	public void ControlPanelPausesTheRunWhileOpen()
	{
		Start();
		// Player z stays unchanged for 25 frames while the panel is open and advances after it
		// closes.
		Game.Run("wait 5", "click ControllBut");
		Assert.True(Game.Active("Controll"));
		float z = Game.Player.z;
		Game.Run("frames 25");
		Assert.Equal(z, Game.Player.z);
		Game.Run("click controllClose", "frames 25");
		Assert.False(Game.Active("Controll"));
		Assert.True(Game.Player.z > z);
	}

	/// <summary>An interstitial loaded on Resume is shown at the game over and pays 20 coins; with
	/// ad-free saved as "true" none is loaded or shown.</summary>
	[Theory]
	[InlineData("", true, 124)]
	[InlineData("true", false, 104)]
	public void AdFreeSkipsTheAdsOfResumeAndGameOver(string adFree, bool shown, int total)
	{
		// The empty value still lets ads run: 100 + 4 + 20 = 124. With "true" the total is 100 + 4
		// = 104.
		Start("AdFree", adFree, "TotalCoin", 100);
		Game.Run("wait 1", "click Pause", "click Resume");
		PlayToGameOver();
		Assert.Equal(shown, Game.Reported("ad shown"));
		Assert.Equal(total, Game.SavedInt("TotalCoin"));
	}

	/// <summary>After the game over has banked the run, leaving banks nothing more, even when the
	/// run was restarted from the pause screen.</summary>
	[Theory]
	[InlineData("Level", "LoadScene")]
	[InlineData("LeaderBoard", "LeaderBoard")]
	public void LeavingAfterGameOverBanksNothingMore(string button, string scene)
	{
		// With ad-free on, no ad coins are added, so 104 is the run's only banking.
		Start("TotalCoin", 100, "AdFree", "true");
		Game.Run("wait 1", "click Pause", "click Restart");
		PlayToGameOver();
		Assert.Equal(104, Game.SavedInt("TotalCoin"));
		Game.Run("click " + button);
		Assert.Equal(scene, Game.Scene);
		Assert.Equal(104, Game.SavedInt("TotalCoin"));
		if (button == "Level") {
			// The Level button goes through LoadScene and saves LevelScene as the scene to load
			// next.
			Assert.Equal("LevelScene", Game.Saved("LoadScene"));
		}
	}

	/// <summary>Level 6 asks for its boxes and a nutro power-up: the boxes alone do not end it.</summary>
	[Fact]
	public void LevelEndsOnlyOnceEveryMissionIsMet()
	{
		// With a target of 1, one box meets mission 1; mission 2 still needs a nutro, so the level
		// ends only after the Nutro click.
		Start("Level", 6, "LevelEnd", 1, "NutropowerBoost", 1);
		Game.Run("wait 5", "touch boxCnt", "frames 2");
		Assert.Equal("Use 1 nutro power-ups", Game.Text("Mission2GameText"));
		Assert.False(Game.Active("Mission3Game"));
		Assert.True(On("Mission1Game"));
		Assert.False(On("Mission2Game"));
		Assert.False(Game.Active("LevelEndScreen"));
		Game.Run("click Nutro", "frames 2");
		Assert.True(Game.Active("LevelEndScreen"));
		Assert.Equal("true", Game.Saved("Level7"));
	}

	/// <summary>Level 4 counts a revive toward its mission.</summary>
	[Fact]
	public void LevelFourCountsARevive()
	{
		Start("Level", 4, "TotalGems", 10);
		PlayToGameOver();
		// Waiting 3 s after the revive is left for the mission toggle to update.
		Game.Run("click Revive", "wait 3");
		Assert.Equal("Revive 1 times", Game.Text("Mission3GameText"));
		Assert.True(On("Mission3Game"));
		Assert.False(On("Mission2Game"));
	}

	/// <summary>A revive spends a mega head start that is left, as the start does, and saves the
	/// new count.</summary>
	[Fact]
	public void ReviveSpendsAMegaHeadStartAndSavesTheCount()
	{
		// Two saved: the start spends one, and the 60 s wait outlasts the 40 s mega sprint before
		// the run is lost.
		Start("MegaheadstartBoost", 2, "TotalGems", 10);
		Game.Run("frames 1");
		Assert.Equal(1, Game.SavedInt("MegaheadstartBoost"));
		Game.Run("wait 60");
		PlayToGameOver();
		Game.Run("click Revive", "frames 1");
		Assert.Equal(0, Game.SavedInt("MegaheadstartBoost"));
	}

	/// <summary>A slow power-up running at the game over ends with the revive.</summary>
	[Fact]
	public void ReviveEndsASlowPowerUpAndRebuildsTheSpeed()
	{
		Start("SlowMotionBoost", 1, "TotalGems", 10);
		Game.Run("wait 5", "click Slow");
		Assert.Equal(7, Run.speed);
		Game.Run("touch Herofall", "touch Herofall", "touch Herofall", "wait 3", "click Revive", "wait 3");
		Assert.False(Run.PowerUpActive);
		Assert.False(Game.Active("RhinoSlow"));
		// The rebuilt speed depends on countAddSpeed; for example, a count of 1 gives 10 + 2 × 0.5
		// = 11.
		Assert.Equal(10 + (GameController.instace.countAddSpeed + 1) * 0.5f, Run.speed);
	}

	/// <summary>A shield running when the run is restarted ends with it.</summary>
	[Fact]
	public void RestartEndsAShield()
	{
		Start("ShieldBoost", 1);
		Game.Run("wait 5", "click Shield", "click Pause", "click Restart", "wait 6");
		Assert.False(Game.Active("RhinoShield"));
		// With no shield after the restart, a hit takes life from 3 to 2.
		Game.Run("touch Herofall");
		Assert.Equal(2, Run.life);
		Game.NoErrors();
	}

	[Fact]
	public void NoPraiseBelowLevelFour()
	{
		// Level 3 is one below the level at which praise begins.
		Start("Level", 3);
		Game.Run("wait 5", "touch MsgAlert");
		Assert.Empty(Praise());
	}
}
