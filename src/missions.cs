using UnityEngine;

/// <summary>
/// Each level's missions. Every level asks for its box target (gameDb.getLevelEnd()); levels 2,
/// 4, 5 and 6 add the missions Controller counts for them. Once the run's intro is over the
/// missions are shown on GameControl's toggles and checked as the run goes; when all are met
/// the next level is opened and the run ends on the level-end screen.
/// </summary>
public class missions : MonoBehaviour {

	public static missions instance;

	/// <summary>
	/// Set in the Inspector: the targets of the level missions. Level 2: obstacles smashed with a
	/// dash. Level 4: coins spent on boosts and revives. Level 5: monster plants and slow
	/// power-ups. Level 6: nutro power-ups.
	/// </summary>
	public int rhinoSmashTarget;
	public int coinSpentTarget;
	public int reviveTarget;
	public int monsterPlantTarget;
	public int slowPowerTarget;
	public int nutroPowerTarget;

	/// <summary>
	/// Set when the level's missions are met; Controller reads it when the run ends, to open the
	/// level-end screen instead of the game-over screen.
	/// </summary>
	[HideInInspector]
	public bool levelEndActivate;

	// counts Controller raises, each on its own level; they hold while the level is played
	[HideInInspector]
	public bool megaHeadStartUsed;
	[HideInInspector]
	public int rhinoSmashCnt;
	[HideInInspector]
	public int SlowPowerCnt;
	[HideInInspector]
	public int nutroPowerCnt;

	int coinSpent;
	int monsterPlantCnt;
	int reviveCnt;

	bool checking;
	int missionCnt;
	string[] missionText = new string[3];
	bool[] missionDone = new bool[3];

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Checks the missions while the run goes on: playing, not paused, lives left.
	/// </summary>
	void Update () {
		if (checking && GameAttribute.gameAttribute.isPlaying && !GameAttribute.gameAttribute.pause && GameAttribute.gameAttribute.life > 0) {
			showMissions();
			if (allDone()) {
				levelDone();
			}
		}
	}

	public void updateCoinSpent (int coins) {
		coinSpent += coins;
	}

	public void updateMonsterPlantCnt () {
		monsterPlantCnt++;
	}

	public void updateReviveCnt () {
		reviveCnt++;
	}

	/// <summary>
	/// Called when a run's intro ends: puts the level's missions on the pause, game-over and game
	/// screens and, with check set, checks them from now on.
	/// </summary>
	public void checkMissionStatus (bool check) {
		checking = check;
		showMissions();
	}

	/// <summary>
	/// The level's missions, their texts and whether each is met.
	/// </summary>
	void readMissions () {
		int level = gameDb.getLevel();
		missionCnt = 1;
		missionText[0] = "Collect " + gameDb.getLevelEnd() + " boxes";
		missionDone[0] = Controller.instace.boxCnt >= gameDb.getLevelEnd();
		if (level == 2) {
			missionCnt = 3;
			missionText[1] = "Smash " + rhinoSmashTarget + " obstacles with a dash";
			missionDone[1] = rhinoSmashCnt >= rhinoSmashTarget;
			missionText[2] = "Use a mega head start";
			missionDone[2] = megaHeadStartUsed;
		} else if (level == 4) {
			missionCnt = 3;
			missionText[1] = "Spend " + coinSpentTarget + " coins on boosts";
			missionDone[1] = coinSpent >= coinSpentTarget;
			missionText[2] = "Revive " + reviveTarget + " times";
			missionDone[2] = reviveCnt >= reviveTarget;
		} else if (level == 5) {
			missionCnt = 3;
			missionText[1] = "Get past " + monsterPlantTarget + " monster plants";
			missionDone[1] = monsterPlantCnt >= monsterPlantTarget;
			missionText[2] = "Use " + slowPowerTarget + " slow power-ups";
			missionDone[2] = SlowPowerCnt >= slowPowerTarget;
		} else if (level == 6) {
			missionCnt = 2;
			missionText[1] = "Use " + nutroPowerTarget + " nutro power-ups";
			missionDone[1] = nutroPowerCnt >= nutroPowerTarget;
		}
	}

	/// <summary>
	/// Fills GameControl's three mission toggles and texts on the pause and game-over screens and
	/// the three on the game screen; a level with fewer missions hides the rest.
	/// </summary>
	void showMissions () {
		GameControl gc = GameControl.gc;
		readMissions();
		showMission(0, gc.mission1, gc.mission1text, gc.mission1game, gc.mission1gametext);
		showMission(1, gc.mission2, gc.mission2text, gc.mission2game, gc.mission2gametext);
		showMission(2, gc.mission3, gc.mission3text, gc.mission3game, gc.mission3gametext);
	}

	void showMission (int i, UnityEngine.UI.Toggle tog, UnityEngine.UI.Text txt, UnityEngine.UI.Toggle togGame, UnityEngine.UI.Text txtGame) {
		tog.gameObject.SetActive(i < missionCnt);
		togGame.gameObject.SetActive(i < missionCnt);
		if (i < missionCnt) {
			tog.isOn = missionDone[i];
			txt.text = missionText[i];
			togGame.isOn = missionDone[i];
			txtGame.text = missionText[i];
		}
	}

	bool allDone () {
		for (int i = 0; i < missionCnt; i++) {
			if (!missionDone[i]) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The level is done: the next level's flag turns "true", so the level screen opens it, and
	/// the run ends the way a fall from the bridge ends it, with no lives left and
	/// bridgeFallingBloodAnim set, so Controller opens the level-end screen.
	/// </summary>
	void levelDone () {
		checking = false;
		levelEndActivate = true;
		openLevel(gameDb.getLevel() + 1);
		Controller.instace.bridgeFallingBloodAnim = true;
		GameAttribute.gameAttribute.life = 0;
	}

	/// <summary>
	/// Stores level n's flag as "true". There is no level after 30.
	/// </summary>
	void openLevel (int n) {
		if (n == 2) {
			gameDb.setLevel2 ("true");
		} else if (n == 3) {
			gameDb.setLevel3 ("true");
		} else if (n == 4) {
			gameDb.setLevel4 ("true");
		} else if (n == 5) {
			gameDb.setLevel5 ("true");
		} else if (n == 6) {
			gameDb.setLevel6 ("true");
		} else if (n == 7) {
			gameDb.setLevel7 ("true");
		} else if (n == 8) {
			gameDb.setLevel8 ("true");
		} else if (n == 9) {
			gameDb.setLevel9 ("true");
		} else if (n == 10) {
			gameDb.setLevel10 ("true");
		} else if (n == 11) {
			gameDb.setLevel11 ("true");
		} else if (n == 12) {
			gameDb.setLevel12 ("true");
		} else if (n == 13) {
			gameDb.setLevel13 ("true");
		} else if (n == 14) {
			gameDb.setLevel14 ("true");
		} else if (n == 15) {
			gameDb.setLevel15 ("true");
		} else if (n == 16) {
			gameDb.setLevel16 ("true");
		} else if (n == 17) {
			gameDb.setLevel17 ("true");
		} else if (n == 18) {
			gameDb.setLevel18 ("true");
		} else if (n == 19) {
			gameDb.setLevel19 ("true");
		} else if (n == 20) {
			gameDb.setLevel20 ("true");
		} else if (n == 21) {
			gameDb.setLevel21 ("true");
		} else if (n == 22) {
			gameDb.setLevel22 ("true");
		} else if (n == 23) {
			gameDb.setLevel23 ("true");
		} else if (n == 24) {
			gameDb.setLevel24 ("true");
		} else if (n == 25) {
			gameDb.setLevel25 ("true");
		} else if (n == 26) {
			gameDb.setLevel26 ("true");
		} else if (n == 27) {
			gameDb.setLevel27 ("true");
		} else if (n == 28) {
			gameDb.setLevel28 ("true");
		} else if (n == 29) {
			gameDb.setLevel29 ("true");
		} else if (n == 30) {
			gameDb.setLevel30 ("true");
		}
	}
}
