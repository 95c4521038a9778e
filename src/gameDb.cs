/*
 * Wraps PlayerPrefs in one getter and one setter per saved value, each reading or writing a single
 * fixed key, so scenes share saved state only through these keys. Nothing is cached: each
 * PlayerPrefs getter reads the store on every call and each setter writes at once, so a value set
 * in one scene is read back in the next. Ints and strings live under separate keys, and flags are
 * the strings "true" and "false" rather than numbers. GetTipVal is the only member that touches no
 * key. PlayerPrefs writes to disk on a normal quit or on an explicit PlayerPrefs.Save, neither of
 * which is called here.
 */
using UnityEngine;

/// <summary>
/// The saved game, kept across scenes and runs in PlayerPrefs. An unset string reads as empty and
/// an unset number as 0, which is how setMissionsData tells a first start.
/// </summary>
public static class gameDb {
	// ---- levels ----

	/// <summary>The level being played, stored by the level screen before MyGamePlay loads.</summary>
	public static int getLevel () {
		// Read with no default argument, so before any level is stored this returns 0, not 1.
		return PlayerPrefs.GetInt ("Level");
	}

	/// <summary>
	/// Stores the value as given, so 0 or a negative number is kept too. The int key "Level" is a
	/// different key from the string flag "Level1".
	/// </summary>
	public static void setLevel (int value) {
		PlayerPrefs.SetInt ("Level", value);
	}

	/// <summary>The highest open level; 0 until the level screen first seeds it.</summary>
	public static int getFinalLevel () {
		return PlayerPrefs.GetInt ("FinalLevel");
	}

	/// <summary>
	/// Stored as given: nothing here keeps it at or above getLevel, or within the thirty level
	/// flags below.
	/// </summary>
	public static void setFinalLevel (int value) {
		PlayerPrefs.SetInt ("FinalLevel", value);
	}

	/// <summary>The box target of the level being played.</summary>
	public static int getLevelEnd () {
		return PlayerPrefs.GetInt ("LevelEnd");
	}

	/// <summary>
	/// One key serves every level, so each write replaces the previous level's target.
	/// </summary>
	public static void setLevelEnd (int value) {
		PlayerPrefs.SetInt ("LevelEnd", value);
	}

	// Level flags: "true" once a level is open, "false" while it is closed, empty before the
	// level screen first seeds them. Level N+1 turns "true" when level N's missions are met.

	public static void setLevel1 (string value) {
		// The keys run from Level1 to Level30, matching the number in the method name. Because the
		// flags are strings, a test against "true" fails both for "false" and for an unset key.
		PlayerPrefs.SetString ("Level1", value);
	}

	/// <summary>
	/// Compare with "true" rather than testing for a non-empty string, because a closed level holds
	/// "false", which is not empty.
	/// </summary>
	public static string getLevel2 () {
		return PlayerPrefs.GetString ("Level2");
	}

	public static void setLevel2 (string value) {
		PlayerPrefs.SetString ("Level2", value);
	}

	public static string getLevel3 () {
		return PlayerPrefs.GetString ("Level3");
	}

	public static void setLevel3 (string value) {
		PlayerPrefs.SetString ("Level3", value);
	}

	public static string getLevel4 () {
		return PlayerPrefs.GetString ("Level4");
	}

	public static void setLevel4 (string value) {
		PlayerPrefs.SetString ("Level4", value);
	}

	public static string getLevel5 () {
		return PlayerPrefs.GetString ("Level5");
	}

	public static void setLevel5 (string value) {
		PlayerPrefs.SetString ("Level5", value);
	}

	public static string getLevel6 () {
		return PlayerPrefs.GetString ("Level6");
	}

	public static void setLevel6 (string value) {
		PlayerPrefs.SetString ("Level6", value);
	}

	public static string getLevel7 () {
		return PlayerPrefs.GetString ("Level7");
	}

	public static void setLevel7 (string value) {
		PlayerPrefs.SetString ("Level7", value);
	}

	public static string getLevel8 () {
		return PlayerPrefs.GetString ("Level8");
	}

	public static void setLevel8 (string value) {
		PlayerPrefs.SetString ("Level8", value);
	}

	public static string getLevel9 () {
		return PlayerPrefs.GetString ("Level9");
	}

	public static void setLevel9 (string value) {
		PlayerPrefs.SetString ("Level9", value);
	}

	public static string getLevel10 () {
		return PlayerPrefs.GetString ("Level10");
	}

	public static void setLevel10 (string value) {
		PlayerPrefs.SetString ("Level10", value);
	}

	public static string getLevel11 () {
		return PlayerPrefs.GetString ("Level11");
	}

	public static void setLevel11 (string value) {
		PlayerPrefs.SetString ("Level11", value);
	}

	public static string getLevel12 () {
		return PlayerPrefs.GetString ("Level12");
	}

	public static void setLevel12 (string value) {
		PlayerPrefs.SetString ("Level12", value);
	}

	public static string getLevel13 () {
		return PlayerPrefs.GetString ("Level13");
	}

	public static void setLevel13 (string value) {
		PlayerPrefs.SetString ("Level13", value);
	}

	public static string getLevel14 () {
		return PlayerPrefs.GetString ("Level14");
	}

	public static void setLevel14 (string value) {
		PlayerPrefs.SetString ("Level14", value);
	}

	public static string getLevel15 () {
		return PlayerPrefs.GetString ("Level15");
	}

	public static void setLevel15 (string value) {
		PlayerPrefs.SetString ("Level15", value);
	}

	public static string getLevel16 () {
		return PlayerPrefs.GetString ("Level16");
	}

	public static void setLevel16 (string value) {
		PlayerPrefs.SetString ("Level16", value);
	}

	public static string getLevel17 () {
		return PlayerPrefs.GetString ("Level17");
	}

	public static void setLevel17 (string value) {
		PlayerPrefs.SetString ("Level17", value);
	}

	public static string getLevel18 () {
		return PlayerPrefs.GetString ("Level18");
	}

	public static void setLevel18 (string value) {
		PlayerPrefs.SetString ("Level18", value);
	}

	public static string getLevel19 () {
		return PlayerPrefs.GetString ("Level19");
	}

	public static void setLevel19 (string value) {
		PlayerPrefs.SetString ("Level19", value);
	}

	public static string getLevel20 () {
		return PlayerPrefs.GetString ("Level20");
	}

	public static void setLevel20 (string value) {
		PlayerPrefs.SetString ("Level20", value);
	}

	public static string getLevel21 () {
		return PlayerPrefs.GetString ("Level21");
	}

	public static void setLevel21 (string value) {
		PlayerPrefs.SetString ("Level21", value);
	}

	public static string getLevel22 () {
		return PlayerPrefs.GetString ("Level22");
	}

	public static void setLevel22 (string value) {
		PlayerPrefs.SetString ("Level22", value);
	}

	public static string getLevel23 () {
		return PlayerPrefs.GetString ("Level23");
	}

	public static void setLevel23 (string value) {
		PlayerPrefs.SetString ("Level23", value);
	}

	public static string getLevel24 () {
		return PlayerPrefs.GetString ("Level24");
	}

	public static void setLevel24 (string value) {
		PlayerPrefs.SetString ("Level24", value);
	}

	public static string getLevel25 () {
		return PlayerPrefs.GetString ("Level25");
	}

	public static void setLevel25 (string value) {
		PlayerPrefs.SetString ("Level25", value);
	}

	public static string getLevel26 () {
		return PlayerPrefs.GetString ("Level26");
	}

	public static void setLevel26 (string value) {
		PlayerPrefs.SetString ("Level26", value);
	}

	public static string getLevel27 () {
		return PlayerPrefs.GetString ("Level27");
	}

	public static void setLevel27 (string value) {
		PlayerPrefs.SetString ("Level27", value);
	}

	public static string getLevel28 () {
		return PlayerPrefs.GetString ("Level28");
	}

	public static void setLevel28 (string value) {
		PlayerPrefs.SetString ("Level28", value);
	}

	public static string getLevel29 () {
		return PlayerPrefs.GetString ("Level29");
	}

	public static void setLevel29 (string value) {
		PlayerPrefs.SetString ("Level29", value);
	}

	public static string getLevel30 () {
		return PlayerPrefs.GetString ("Level30");
	}

	/// <summary>
	/// Level30 is the last flag key. A level number above 30 has no getter or setter here.
	/// </summary>
	public static void setLevel30 (string value) {
		PlayerPrefs.SetString ("Level30", value);
	}

	// Star counts of the first ten levels, reset by the level screen on its first start.

	public static void setLevel1StarCound (int value) {
		// Each stored key ends in "StarCount", although the method name ends in "Cound"; the key
		// text is what PlayerPrefs sees.
		PlayerPrefs.SetInt ("Level1StarCount", value);
	}

	public static void setLevel2StarCound (int value) {
		PlayerPrefs.SetInt ("Level2StarCount", value);
	}

	public static void setLevel3StarCound (int value) {
		PlayerPrefs.SetInt ("Level3StarCount", value);
	}

	public static void setLevel4StarCound (int value) {
		PlayerPrefs.SetInt ("Level4StarCount", value);
	}

	public static void setLevel5StarCound (int value) {
		PlayerPrefs.SetInt ("Level5StarCount", value);
	}

	public static void setLevel6StarCound (int value) {
		PlayerPrefs.SetInt ("Level6StarCount", value);
	}

	public static void setLevel7StarCound (int value) {
		PlayerPrefs.SetInt ("Level7StarCount", value);
	}

	public static void setLevel8StarCound (int value) {
		PlayerPrefs.SetInt ("Level8StarCount", value);
	}

	public static void setLevel9StarCound (int value) {
		PlayerPrefs.SetInt ("Level9StarCount", value);
	}

	/// <summary>
	/// Only levels 1 to 10 have a star key.
	/// </summary>
	public static void setLevel10StarCound (int value) {
		PlayerPrefs.SetInt ("Level10StarCount", value);
	}

	// ---- coins, gems and the scene to load ----

	/// <summary>Coins banked from all runs.</summary>
	public static int getTotalCoin () {
		return PlayerPrefs.GetInt ("TotalCoin");
	}

	/// <summary>
	/// Takes an int, while a run's coin count is a float in GameAttribute, so the caller converts
	/// it before storing.
	/// </summary>
	public static void setTotalCoin (int value) {
		PlayerPrefs.SetInt ("TotalCoin", value);
	}

	/// <summary>Gems; a revive costs 10.</summary>
	public static int getTotalGems () {
		return PlayerPrefs.GetInt ("TotalGems");
	}

	/// <summary>
	/// Stores the value as given, negative included. No price is checked in this method.
	/// </summary>
	public static void setTotalGems (int value) {
		PlayerPrefs.SetInt ("TotalGems", value);
	}

	/// <summary>The scene the loading screen goes on to.</summary>
	public static string GetLoadScene () {
		// Empty until something sets it, in which case the loading screen is handed an empty scene
		// name.
		return PlayerPrefs.GetString ("LoadScene");
	}

	public static void SetLoadScene (string value) {
		PlayerPrefs.SetString ("LoadScene", value);
	}

	/// <summary>Which of the eight loading-screen tips LoadSceneAfter shows: 0 to 7.</summary>
	public static int GetTipVal () {
		// Random.Range with int arguments excludes the upper bound, so it returns 0 to 7 with
		// equal odds. Nothing is stored, so two calls can give different tips.
		return Random.Range (0, 8);
	}

	/// <summary>The control mode, "button" or "swipe".</summary>
	public static string getMode () {
		// An unset key reads as empty, which matches neither "button" nor "swipe".
		return PlayerPrefs.GetString ("Mode");
	}

	public static void setMode (string value) {
		PlayerPrefs.SetString ("Mode", value);
	}

	/// <summary>"true" when ads are switched off; read as stored.</summary>
	public static string getAdFree () {
		// Only the exact string "true" means ads are off; an empty or any other string counts as
		// ads on.
		return PlayerPrefs.GetString ("AdFree");
	}

	/// <summary>The item chosen to buy; read as stored.</summary>
	public static string GetBuyItem () {
		return PlayerPrefs.GetString ("BuyItem");
	}

	/// <summary>The three leaderboard names the level-end screen shows; read as stored.</summary>
	public static string GetFirstRank () {
		// Each rank is an independent string key, and an unset rank reads as empty.
		return PlayerPrefs.GetString ("FirstRank");
	}

	public static string GetSecondRank () {
		return PlayerPrefs.GetString ("SecondRank");
	}

	public static string GetThirdRank () {
		return PlayerPrefs.GetString ("ThirdRank");
	}

	/// <summary>The rhino distance of a run, stored when it is left from pause.</summary>
	public static void setRhinoDistance (int value) {
		// Takes an int, while GameAttribute.rhinoDistance is a float, so the caller converts it
		// before storing.
		PlayerPrefs.SetInt ("RhinoDistance", value);
	}

	/// <summary>The time counted on the game screen, stored on leaving it.</summary>
	public static void setStartHour (string value) {
		// Hour, minute and second are kept as strings under three keys, so any formatting the
		// caller gives, such as leading zeros, is stored as is.
		PlayerPrefs.SetString ("StartHour", value);
	}

	public static void setStartMin (string value) {
		PlayerPrefs.SetString ("StartMin", value);
	}

	public static void setStartSec (string value) {
		PlayerPrefs.SetString ("StartSec", value);
	}

	// ---- boosts: saved counts, each spent one at a time ----

	public static int getHeadstartBoost () {
		// An unset count reads as 0, so a boost never bought has none to spend.
		return PlayerPrefs.GetInt ("HeadstartBoost");
	}

	/// <summary>
	/// Spending one is a read, a subtraction of 1 and this write; for example, 3 stored becomes 2.
	/// </summary>
	public static void setHeadstartBoost (int value) {
		PlayerPrefs.SetInt ("HeadstartBoost", value);
	}

	public static int getMegaheadstartBoost () {
		return PlayerPrefs.GetInt ("MegaheadstartBoost");
	}

	public static void setMegaheadstartBoost (int value) {
		PlayerPrefs.SetInt ("MegaheadstartBoost", value);
	}

	public static int getshieldBoost () {
		return PlayerPrefs.GetInt ("ShieldBoost");
	}

	public static void setshieldBoost (int value) {
		PlayerPrefs.SetInt ("ShieldBoost", value);
	}

	public static int getNutropowerBoost () {
		return PlayerPrefs.GetInt ("NutropowerBoost");
	}

	public static void setNutropowerBoost (int value) {
		PlayerPrefs.SetInt ("NutropowerBoost", value);
	}

	public static int getSlowMotionBoost () {
		return PlayerPrefs.GetInt ("SlowMotionBoost");
	}

	public static void setSlowMotionBoost (int value) {
		PlayerPrefs.SetInt ("SlowMotionBoost", value);
	}

	public static int getAutoTransformBoost () {
		return PlayerPrefs.GetInt ("AutoTransformBoost");
	}

	public static void setAutoTransformBoost (int value) {
		PlayerPrefs.SetInt ("AutoTransformBoost", value);
	}

	// How many boosts were used where the callers count them: head starts on level 11, mega head
	// starts on level 21, nutro power-ups anywhere.

	public static int getHeadstartBoostLocal () {
		// The Local keys are separate from the stock counts above. Spending a head start changes
		// HeadstartBoost, while counting its use changes HeadstartBoostLocal.
		return PlayerPrefs.GetInt ("HeadstartBoostLocal");
	}

	public static void setHeadstartBoostLocal (int value) {
		PlayerPrefs.SetInt ("HeadstartBoostLocal", value);
	}

	public static int getMegaheadstartBoostLocal () {
		return PlayerPrefs.GetInt ("MegaheadstartBoostLocal");
	}

	public static void setMegaheadstartBoostLocal (int value) {
		PlayerPrefs.SetInt ("MegaheadstartBoostLocal", value);
	}

	public static int getNutropowerBoostLocal () {
		return PlayerPrefs.GetInt ("NutropowerBoostLocal");
	}

	public static void setNutropowerBoostLocal (int value) {
		PlayerPrefs.SetInt ("NutropowerBoostLocal", value);
	}

	// ---- achievement counts over all runs ----

	public static int getWoodBoxCound () {
		// To add a run's count, read the total, add to it and write it back; for example, 12
		// stored plus 3 from this run stores 15.
		return PlayerPrefs.GetInt ("WoodBoxCount");
	}

	public static void setWoodBoxCound (int value) {
		PlayerPrefs.SetInt ("WoodBoxCount", value);
	}

	public static int getfireJumpCound () {
		return PlayerPrefs.GetInt ("FireJumpCount");
	}

	public static void setfireJumpCound (int value) {
		PlayerPrefs.SetInt ("FireJumpCount", value);
	}

	public static int getBarriesCound () {
		return PlayerPrefs.GetInt ("BarriesCount");
	}

	public static void setBarriesCound (int value) {
		PlayerPrefs.SetInt ("BarriesCount", value);
	}

	public static int getFallingTreeCound () {
		return PlayerPrefs.GetInt ("FallingTreeCount");
	}

	public static void setFallingTreeCound (int value) {
		PlayerPrefs.SetInt ("FallingTreeCount", value);
	}

	public static int getWoodSharpCound () {
		return PlayerPrefs.GetInt ("WoodSharpCount");
	}

	public static void setWoodSharpCound (int value) {
		PlayerPrefs.SetInt ("WoodSharpCount", value);
	}

	public static int getJumpFallingRockCound () {
		return PlayerPrefs.GetInt ("JumpFallingRockCount");
	}

	public static void setJumpFallingRockCound (int value) {
		PlayerPrefs.SetInt ("JumpFallingRockCount", value);
	}

	public static int getWolfCound () {
		return PlayerPrefs.GetInt ("WolfCount");
	}

	public static void setWolfCound (int value) {
		// As with every setter here, the write replaces the old value rather than adding to it.
		PlayerPrefs.SetInt ("WolfCount", value);
	}
}
