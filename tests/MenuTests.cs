/*
 * Drives the menu scenes through Game.Start, which loads a scene after storing any key and value
 * pairs given after its name, and through Game.Run commands such as click, toggle, key, touch,
 * frames, wait and show. The tests then check animator states and parameters, saved values, active
 * objects, shown text, the current scene, and reports such as quit, url, sound and load. Slide
 * reads the current state of layer 0 on the LevelScreen animator by hash, and LevelInput reads
 * whether that screen's InputHandler is enabled. Every test ends with Game.NoErrors.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menus, level select, loading screen, tutorial option, store,
/// boost and more-games screens; then the level screen's rules.</summary>
public class MenuTests
{
	static Animator Anim(string name) { return GameObject.Find(name).GetComponent<Animator>(); }
	/// <summary>
	/// The state is given by its full path, layer name first, because it is compared with the hash
	/// of the state's full path.
	/// </summary>
	static bool Slide(string state) { return Anim("LevelScreen").GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash(state); }
	static bool LevelInput { get { return GameObject.Find("LevelScreen").GetComponent<InputHandler>().enabled; } }
	/// <summary>
	/// Counts exact matches, so a report made twice counts as 2.
	/// </summary>
	static int Count(string report) { return Engine.Reports.Count(r => r == report); }

	[Fact]
	public void PlaySlidesLevelScreenInAndCloseSlidesItBack()
	{
		Game.Start("MainScreen");
		Game.Run("click Play", "frames 20"); // the scene's first frame has run: its buttons listen
		Assert.True(Slide("Base Layer.leftToRight "));
		Assert.False(LevelInput); // not before 95% of the slide
		Game.Run("frames 10");
		Assert.True(LevelInput);
		string shown = Game.Run("show");
		// The show output has one line per animator, in the form "animator Name = state".
		Assert.Contains("animator LevelScreen = left\n", shown);
		Assert.Contains("animator Play = centerTop\n", shown);
		Assert.All(new[] { "Info", "Setting", "Connect", "ExitDrawer" }, d => Assert.Contains("animator " + d + " = downin\n", shown));

		Game.Run("click LevelClose", "frames 30");
		Assert.True(Slide("Base Layer.rightToLeft"));
		Assert.False(LevelInput);
		shown = Game.Run("show");
		Assert.Contains("animator LevelScreen = right\n", shown);
		Assert.Contains("animator Play = topCenter\n", shown);
		Assert.All(new[] { "Info", "Setting", "Connect", "ExitDrawer" }, d => Assert.Contains("animator " + d + " = upin\n", shown));
		Game.NoErrors();
	}

	[Fact]
	public void DrawerOpensAndClosesTheOthers()
	{
		Game.Start("MainScreen");
		Game.Run("frames 2", "click Info", "click Connect");
		// Opening Connect while Info is open sets Connect's down flag, moves Info up, and pushes
		// Play down.
		Assert.True(Anim("Connect").GetBool("down"));
		Assert.False(Anim("Info").GetBool("down"));
		Assert.True(Anim("Info").GetBool("up"));
		Assert.True(Anim("Play").GetBool("down"));

		Game.Run("click Connect"); // a second press closes it
		Assert.False(Anim("Connect").GetBool("down"));
		Assert.True(Anim("Play").GetBool("up"));

		Game.Run("click Setting", "click Info");
		Assert.True(Anim("Info").GetBool("down"));
		Assert.False(Anim("Setting").GetBool("down"));
		Game.NoErrors();
	}

	[Fact]
	public void ExitAndEscapeQuitAndLinksOpen()
	{
		Game.Start("MainScreen");
		Game.Run("frames 2", "click Exit");
		Assert.Equal(1, Count("quit"));
		Game.Run("key Escape");
		// The count goes from 1 to 2, so Escape quits by itself, without the Exit button.
		Assert.Equal(2, Count("quit"));
		Game.Run("click Rate", "click Like");
		Assert.True(Game.Reported("url https://example.com/rate"));
		Assert.True(Game.Reported("url https://example.com/like"));
		Game.NoErrors();
	}

	[Fact]
	public void SoundToggleSavesOnFirstStartAndFlips()
	{
		Game.Start("MainScreen");
		Game.Run("frames 2");
		// With nothing stored, the first start saves "true" for Sound and shows the toggle as on.
		Assert.Equal("true", Game.Saved("Sound"));
		Assert.True(GameObject.Find("SoundToggle").GetComponent<UIToggle>().value);
		Game.Run("toggle SoundToggle");
		Assert.Equal("false", Game.Saved("Sound"));
		Game.Run("toggle SoundToggle");
		Assert.Equal("true", Game.Saved("Sound"));
		Game.NoErrors();
	}

	[Fact]
	public void SavedSoundOffShowsOffAndPressTurnsItOn()
	{
		Game.Start("MainScreen", "Sound", "False"); // anything but "true" is off
		Game.Run("frames 2");
		Assert.Equal("False", Game.Saved("Sound")); // kept as stored
		Assert.False(GameObject.Find("SoundToggle").GetComponent<UIToggle>().value);
		Game.Run("toggle SoundToggle");
		Assert.Equal("true", Game.Saved("Sound"));
		Game.NoErrors();
	}

	[Fact]
	public void PauseScreenSoundToggleSwitchesTheRunsSound()
	{
		Game.Start("MyGamePlay", "Level", 1, "LevelEnd", 4, "Tutorial", "false", "Sound", "false");
		Game.Run("wait 6", "touch RhinoFood", "frames 40");
		// Sound was stored as "false", so the first food pickup makes no coin sound.
		Assert.False(Game.Reported("sound GetCoin"));
		Game.Run("click Pause", "toggle SoundToggle", "click Resume", "frames 5", "touch RhinoFood", "frames 40");
		Assert.Equal("true", Game.Saved("Sound"));
		// Controller and SoundManager must both be on for the coin to be heard.
		Assert.Equal(1, Count("sound GetCoin"));
		Game.Run("click Pause", "toggle SoundToggle", "click Resume", "frames 5", "touch RhinoFood", "frames 40");
		Assert.Equal("false", Game.Saved("Sound"));
		// Still 1: with the sound turned off again, the third pickup adds no report.
		Assert.Equal(1, Count("sound GetCoin"));
		Game.NoErrors();
	}

	[Fact]
	public void LevelScreenSeedsProgressAndStartsAnOpenLevel()
	{
		Game.Start("LevelScene");
		Game.Run("frames 2");
		Assert.Equal("true", Game.Saved("Level1"));
		// Range(2, 29) covers Level2 through Level30, each seeded as closed.
		Assert.All(Enumerable.Range(2, 29), n => Assert.Equal("false", Game.Saved("Level" + n)));
		Assert.Equal(1, Game.SavedInt("FinalLevel"));
		Assert.False(Game.Active("lock1"));
		Assert.True(Game.Active("lock2"));

		Game.Run("click Level1");
		Assert.Equal(1, Game.SavedInt("Level"));
		// LevelEnd is twice the chosen level: 1 gives 2 here, 4 gives 8 and 3 gives 6 in the tests
		// below.
		Assert.Equal(2, Game.SavedInt("LevelEnd"));
		Assert.Equal("MyGamePlay", Game.Scene);
		Game.NoErrors();
	}

	[Fact]
	public void LocksFollowTheSavedFinalLevel()
	{
		Game.Start("LevelScene", "Level2", "false", "FinalLevel", 4);
		Game.Run("frames 2");
		Assert.Equal("", Game.Saved("Level3")); // a stored level-2 flag skips the seeding
		// FinalLevel 4 opens the locks on levels 2 to 4 and leaves level 5 locked.
		Assert.All(new[] { "lock2", "lock3", "lock4" }, l => Assert.False(Game.Active(l)));
		Assert.True(Game.Active("lock5"));
		Game.Run("click Level4");
		Assert.Equal(4, Game.SavedInt("Level"));
		Assert.Equal(8, Game.SavedInt("LevelEnd"));
		Assert.Equal("MyGamePlay", Game.Scene);
		Game.NoErrors();
	}

	[Fact]
	public void LockBlastOpensLevelsInOrder()
	{
		Game.Start("LevelScene", "FinalLevel", 1, "Level2", "true", "Level3", "true", "Level4", "false", "Level5", "true");
		Game.Run("frames 2");
		// 2 and 3 cascade in one pass; 5 waits because 4 is still closed.
		Assert.Equal(3, Game.SavedInt("FinalLevel"));
		Assert.False(Game.Active("lock2"));
		Assert.False(Game.Active("lock3"));
		// Level4 was stored as "false", so its lock stays on.
		Assert.True(Game.Active("lock4"));
		Assert.True(Game.Active("lock5"));
		Game.Run("click Level3");
		Assert.Equal(3, Game.SavedInt("Level"));
		Assert.Equal(6, Game.SavedInt("LevelEnd"));
		Assert.Equal("MyGamePlay", Game.Scene);
		Game.NoErrors();
	}

	[Fact]
	public void LockedLevelClickDoesNothing()
	{
		Game.Start("LevelScene", "FinalLevel", 1, "Level", 1, "Level2", "false", "Level5", "true");
		Game.Run("frames 2", "click Level2", "click Level5", "frames 5");
		Assert.Equal("LevelScene", Game.Scene);
		Assert.False(Game.Reported("load MyGamePlay"));
		Assert.Equal(1, Game.SavedInt("Level"));
		// Level keeps its starting 1 and LevelEnd stays at 0, so neither click on a locked level
		// wrote a level.
		Assert.Equal(0, Game.SavedInt("LevelEnd"));
		Assert.False(Game.Active("Loading"));
		Assert.True(Game.Active("lock2"));
		Assert.True(Game.Active("lock5"));
		Game.NoErrors();
	}

	[Theory]
	[InlineData("click Back")]
	[InlineData("key Escape")]
	public void LevelScreenGoesBackToMainScreen(string command)
	{
		Game.Start("LevelScene");
		Game.Run("frames 2", command, "frames 1");
		Assert.Equal("MainScreen", Game.Scene);
		Game.NoErrors();
	}

	[Fact]
	public void LoadingScreenShowsTipAndTitleThenLoadsTheSavedScene()
	{
		string[] tips = { "Please Like Our Page In Facebook", "Thanks for Downloading Our Game",
			"Please Download Our Other Games", "Please Rate Our Game If You Like" };
		// LoadScene is stored as "LevelScene", which is the scene the loading screen goes on to.
		Game.Start("LoadScene", "LoadScene", "LevelScene");
		Game.Run("frames 1");
		Assert.Equal("Jumbo Run", Game.Text("Title"));
		Assert.Contains(Game.Text("Tip").Trim(), tips);
		Assert.Contains(Game.Text("LoadingTip").Trim(), tips);
		Game.Run("wait 1.9");
		// Still loading at 1.9 s but on LevelScene by 2.1 s, so the loading screen waits about 2 s
		// before it loads the scene.
		Assert.Equal("LoadScene", Game.Scene);
		Game.Run("wait 0.2");
		Assert.Equal("LevelScene", Game.Scene);
		Game.NoErrors();
	}

	[Fact]
	public void TutorialToggleIsSavedAndReadBack()
	{
		Game.Start("EventControl");
		Game.Run("frames 2");
		Assert.Equal("true", Game.Saved("Tutorial"));
		Game.Run("toggle TutorialToggle", "frames 1");
		Assert.Equal("false", Game.Saved("Tutorial"));

		Play.Start("EventControl"); // the next start keeps the saved values
		Game.Run("frames 2");
		Assert.False(GameObject.Find("TutorialToggle").GetComponent<Toggle>().isOn);
		Assert.Equal("false", Game.Saved("Tutorial"));
		Game.NoErrors();
	}

	[Theory]
	[InlineData("click Back", "LevelScene", "")]
	[InlineData("key Escape", "LevelScene", "")]
	[InlineData("click Next", "LoadScene", "MyGamePlay")]
	public void TutorialScreenButtonsGoWhereTheCodeSays(string command, string scene, string next)
	{
		Game.Start("EventControl");
		Game.Run("frames 2", command);
		Assert.Equal(scene, Game.Scene);
		// Next stores MyGamePlay under LoadScene, the key the loading screen reads, and then opens
		// that screen.
		Assert.Equal(next, Game.Saved("LoadScene"));
		Game.NoErrors();
	}

	[Fact]
	public void StoreHomeAndPlayLoadTheirScenes()
	{
		Game.Start("WP_InAppControl");
		Game.Run("frames 2", "click Home");
		Assert.Equal("MainScreen", Game.Scene);
		// The scene is started again so that each button is pressed on a fresh store screen.
		Game.Start("WP_InAppControl");
		Game.Run("frames 2", "click Play");
		Assert.Equal("LevelScene", Game.Scene);
		Game.NoErrors();
	}

	[Fact]
	public void BoostNextLoadsLoading()
	{
		Game.Start("loadScene");
		Game.Run("frames 2", "click BoostNext");
		// Only the load report is checked for this button.
		Assert.True(Game.Reported("load loading"));
		Game.NoErrors();
	}

	[Fact]
	public void MoreGamesShowsTheFirstEntry()
	{
		Game.Start("MoreGamesControl");
		Game.Run("frames 1");
		Assert.True(Game.Active("Game1"));
		Assert.Equal("Game 1", Game.Text("GameName"));
		// Only the first entry's object is active, and its name fills GameName.
		Assert.False(Game.Active("Game2"));
		Game.NoErrors();
	}
}
