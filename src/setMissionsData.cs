/*
 * Runs a 30-level select screen whose progress lives in the persistent store gameDb. Start seeds
 * the store if it has not been seeded yet. It then pairs each button with a scene object named
 * lock1 to lock30, hides the locks for levels up to the saved final level, and binds each button
 * to its own click method. Update calls lockBlast every frame, which raises the final level one
 * step at a time when the next level's flag reads "true", so buttons open while the screen is up.
 * Clicking an open level stores its number and levelEnd value in gameDb and loads MyGamePlay;
 * Escape or Back returns to MainScreen.
 */
using UnityEngine;
using UnityEngine.UI;

public class setMissionsData : MonoBehaviour {

	string description;
	int level;

	/// <summary>
	/// Assigned in the Inspector; index i stands for level i+1 and pairs with lockBut[i]. Start and
	/// both unlock methods index up to 29, so the array needs at least 30 entries.
	/// </summary>
	public UIButton[] buttons;

	/// <summary>
	/// Lock overlays filled in Start from objects named lock1, lock2 and so on, sized to
	/// buttons.Length; hiding entry i is how level i+1 is shown as open.
	/// </summary>
	GameObject[] lockBut;

	
	/// <summary>
	/// Value handed to gameDb.setLevelEnd when level N is started from clickN. It grows by 2 per
	/// level up to levelEndCnt20 = 40, then by 4 up to levelEndCnt25 = 60, then by 6 up to
	/// levelEndCnt30 = 90. For example, level 23 gets 40 + 3×4 = 52.
	/// </summary>
	private int levelEndCnt1=2;
	private int levelEndCnt2=4;
	private int levelEndCnt3=6;
	private int levelEndCnt4=8;
	private int levelEndCnt5=10;
	private int levelEndCnt6=12;
	private int levelEndCnt7=14;
	private int levelEndCnt8=16;
	private int levelEndCnt9=18;
	private int levelEndCnt10=20;
	private int levelEndCnt11=22;
	private int levelEndCnt12=24;
	private int levelEndCnt13=26;
	private int levelEndCnt14=28;
	private int levelEndCnt15=30;
	private int levelEndCnt16=32;
	private int levelEndCnt17=34;
	private int levelEndCnt18=36;
	private int levelEndCnt19=38;
	private int levelEndCnt20=40;
	private int levelEndCnt21=44;
	private int levelEndCnt22=48;
	private int levelEndCnt23=52;
	private int levelEndCnt24=56;
	private int levelEndCnt25=60;
	private int levelEndCnt26=66;
	private int levelEndCnt27=72;
	private int levelEndCnt28=78;
	private int levelEndCnt29=84;
	private int levelEndCnt30=90;
	/// <summary>
	/// A Unity UI Button, unlike the NGUI UIButton array. Start hooks it only when it is assigned.
	/// </summary>
	public Button Back;


	GameObject labelobject;
	UILabel label;

	/// <summary>
	/// State for comingSoonLavel: labelClick arms the timer, and cound counts calls until label is
	/// hidden.
	/// </summary>
	bool labelClick;
	int cound;

	public GameObject particle;
	GameObject expo;

	/// <summary>
	/// Shown by each click handler just before MyGamePlay is loaded.
	/// </summary>
	public GameObject loading;
	public GameObject Alert;

	/// <summary>
	/// Order matters here. The store is seeded before lockButHandler reads the final level, and
	/// lockBut is filled before anything indexes it.
	/// </summary>
	void Start () {

		
		// The level-2 flag serves as the marker for unseeded flags. When it reads as an empty
		// string, all 30 flags are written, with only level 1 set to "true". Flags are strings
		// later compared with == "true", so any other text counts as not reached.
		if(gameDb.getLevel2().Equals(string.Empty)){
			gameDb.setLevel2 ("false");
			gameDb.setLevel1 ("true");
			gameDb.setLevel3 ("false");
			gameDb.setLevel4 ("false");
			gameDb.setLevel5 ("false");
			gameDb.setLevel6 ("false");
			gameDb.setLevel7 ("false");
			gameDb.setLevel8 ("false");
			gameDb.setLevel9 ("false");
			gameDb.setLevel10 ("false");
			gameDb.setLevel11 ("false");
			gameDb.setLevel12 ("false");
			gameDb.setLevel13 ("false");
			gameDb.setLevel14 ("false");
			gameDb.setLevel15 ("false");
			gameDb.setLevel16 ("false");
			gameDb.setLevel17 ("false");
			gameDb.setLevel18 ("false");
			gameDb.setLevel19 ("false");
			gameDb.setLevel20 ("false");
			gameDb.setLevel21 ("false");
			gameDb.setLevel22 ("false");
			gameDb.setLevel23 ("false");
			gameDb.setLevel24 ("false");
			gameDb.setLevel25 ("false");
			gameDb.setLevel26 ("false");
			gameDb.setLevel27 ("false");
			gameDb.setLevel28 ("false");
			gameDb.setLevel29 ("false");
			gameDb.setLevel30 ("false");
		}

	

		// A final level of 0 is treated as no progress. It becomes 1 so the first level is open,
		// and the current level is set to 1. Star counts are zeroed for levels 1 to 10 only.
		if (gameDb.getFinalLevel () == 0) {
			gameDb.setFinalLevel (1);
			gameDb.setLevel (1);
			
			gameDb.setLevel1StarCound (0);
			gameDb.setLevel2StarCound (0);
			gameDb.setLevel3StarCound (0);
			gameDb.setLevel4StarCound (0);
			gameDb.setLevel5StarCound (0);
			gameDb.setLevel6StarCound (0);
			gameDb.setLevel7StarCound (0);
			gameDb.setLevel8StarCound (0);
			gameDb.setLevel9StarCound (0);
			gameDb.setLevel10StarCound (0);
		}

 // Index-aligned with buttons, so lockBut[i] is the lock over buttons[i].
 lockBut = new GameObject[buttons.Length];


	// GameObject.Find returns only active objects, so every lock must be active in the scene when
	// Start runs. If one is not, its entry is null and the later SetActive calls on it throw.
	for (int i = 0; i < buttons.Length; i++) {
			lockBut[i] = GameObject.Find("lock" + (i+1));
			// This runs on every pass but only touches lockBut[0], so the level-1 lock is hidden
			// whatever the saved progress. Level 1 has no check of its own in lockButHandler or
			// lockBlast.
			lockBut[0].SetActive(false);
		}
		// Must come after the loop, because it indexes lockBut.
		lockButHandler ();
		// Each button gets its own handler. NGUI's EventDelegate.Set replaces what the onClick
		// list held rather than adding to it.
		EventDelegate.Set(buttons[0].onClick, click1);
		EventDelegate.Set(buttons[1].onClick, click2);
		EventDelegate.Set(buttons[2].onClick, click3);
		EventDelegate.Set(buttons[3].onClick, click4);
		EventDelegate.Set(buttons[4].onClick, click5);
		EventDelegate.Set(buttons[5].onClick, click6);
		EventDelegate.Set(buttons[6].onClick, click7);
		EventDelegate.Set(buttons[7].onClick, click8);
		EventDelegate.Set(buttons[8].onClick, click9);
		EventDelegate.Set(buttons[9].onClick, click10);
		
		EventDelegate.Set(buttons[10].onClick, click11);
		EventDelegate.Set(buttons[11].onClick, click12);
		EventDelegate.Set(buttons[12].onClick, click13);
		EventDelegate.Set(buttons[13].onClick, click14);
		EventDelegate.Set(buttons[14].onClick, click15);
		EventDelegate.Set(buttons[15].onClick, click16);
		EventDelegate.Set(buttons[16].onClick, click17);
		EventDelegate.Set(buttons[17].onClick, click18);
		EventDelegate.Set(buttons[18].onClick, click19);
		EventDelegate.Set(buttons[19].onClick, click20);
		
		EventDelegate.Set(buttons[20].onClick, click21);
		EventDelegate.Set(buttons[21].onClick, click22);
		EventDelegate.Set(buttons[22].onClick, click23);
		EventDelegate.Set(buttons[23].onClick, click24);
		EventDelegate.Set(buttons[24].onClick, click25);
		EventDelegate.Set(buttons[25].onClick, click26);
		EventDelegate.Set(buttons[26].onClick, click27);
		EventDelegate.Set(buttons[27].onClick, click28);
		EventDelegate.Set(buttons[28].onClick, click29);
		EventDelegate.Set(buttons[29].onClick, click30);
		
		// Unity's bool conversion on an Object is false when the field is unassigned or destroyed,
		// so a scene without Back skips the hookup.
		if (Back) {
			Back.onClick.AddListener(() => BackFunc());
		}
}

	/// <summary>
	/// Opens every level up to the saved final level by checking thresholds 2 through 30
	/// independently. With a final level of 5, locks 1 to 4 (levels 2 to 5) are hidden and those
	/// buttons enabled, and the rest are left as they are. Nothing is ever re-locked, so this only
	/// reflects progress at the moment Start calls it.
	/// </summary>
	void lockButHandler(){
		if (gameDb.getFinalLevel () >= 2) {
			lockBut [1].SetActive (false);
			// Enabling the component is what lets the button react to clicks; the lock is only the
			// visual.
			buttons[1].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 3) {
			lockBut [2].gameObject.SetActive(false);
			buttons[2].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 4) {
			lockBut [3].gameObject.SetActive(false);
			buttons[3].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 5) {
			lockBut [4].gameObject.SetActive(false);
			buttons[4].GetComponent<UIButton>().enabled = true;
		}
		if (gameDb.getFinalLevel () >= 6) {
			lockBut [5].gameObject.SetActive(false);
			buttons[5].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 7) {
			lockBut [6].gameObject.SetActive(false);
			buttons[6].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 8) {
			lockBut [7].gameObject.SetActive(false);
			buttons[7].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 9) {
			lockBut [8].gameObject.SetActive(false);
			buttons[8].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 10) {
			lockBut [9].gameObject.SetActive(false);
			buttons[9].GetComponent<UIButton>().enabled = true;
		}

		if (gameDb.getFinalLevel () >= 11) {
			lockBut [10].gameObject.SetActive(false);
			buttons[10].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 12) {
			lockBut [11].gameObject.SetActive(false);
			buttons[11].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 13) {
			lockBut [12].gameObject.SetActive(false);
			buttons[12].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 14) {
			lockBut [13].gameObject.SetActive(false);
			buttons[13].GetComponent<UIButton>().enabled = true;
		}
		if (gameDb.getFinalLevel () >= 15) {
			lockBut [14].gameObject.SetActive(false);
			buttons[14].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 16) {
			lockBut [15].gameObject.SetActive(false);
			buttons[15].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 17) {
			lockBut [16].gameObject.SetActive(false);
			buttons[16].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 18) {
			lockBut [17].gameObject.SetActive(false);
			buttons[17].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 19) {
			lockBut [18].gameObject.SetActive(false);
			buttons[18].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 20) {
			lockBut [19].gameObject.SetActive(false);
			buttons[19].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 21) {
			lockBut [20].gameObject.SetActive(false);
			buttons[20].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 22) {
			lockBut [21].gameObject.SetActive(false);
			buttons[21].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 23) {
			lockBut [22].gameObject.SetActive(false);
			buttons[22].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 24) {
			lockBut [23].gameObject.SetActive(false);
			buttons[23].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 25) {
			lockBut [24].gameObject.SetActive(false);
			buttons[24].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 26) {
			lockBut [25].gameObject.SetActive(false);
			buttons[25].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 27) {
			lockBut [26].gameObject.SetActive(false);
			buttons[26].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 28) {
			lockBut [27].gameObject.SetActive(false);
			buttons[27].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getFinalLevel () >= 29) {
			lockBut [28].gameObject.SetActive(false);
			buttons[28].GetComponent<UIButton>().enabled = true;
		}
		
		// Highest threshold. A final level above 30 opens nothing more.
		if (gameDb.getFinalLevel () >= 30) {
			lockBut [29].gameObject.SetActive(false);
			buttons[29].GetComponent<UIButton>().enabled = true;
		}
	}	

	/// <summary>
	/// Polls lockBlast every frame, so a level flag that changes while this scene is open is acted
	/// on within a frame.
	/// </summary>
	void Update () {
		lockBlast ();
		// In Unity the Android back key also arrives as Escape. Either one leads to the same scene
		// as BackFunc.
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			Application.LoadLevel("MainScreen");
		}
	}

	/// <summary>
	/// Raises the stored final level one step per check. Level k opens only when its flag reads
	/// "true" and the final level is exactly k-1. Checks run from level 2 upward, so steps can
	/// chain in one call. With final level 1 and flags 2 and 3 both "true", the first check sets 2,
	/// the second sees 2 and sets 3, and level 4's check fails if its flag is "false". A level
	/// whose predecessor's flag is still "false" waits, because it needs that exact value.
	/// </summary>
	void lockBlast(){
		// The final level is written first, so on the next frame this condition no longer holds
		// and the step runs once.
		if (gameDb.getLevel2 () == "true" && gameDb.getFinalLevel () == 1) {
			gameDb.setFinalLevel (2);
			lockBut [1].SetActive (false);
			buttons[1].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel3 () == "true" && gameDb.getFinalLevel () == 2) {
			gameDb.setFinalLevel (3);
			lockBut [2].SetActive (false);
			buttons[2].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel4 () == "true" && gameDb.getFinalLevel () == 3) {
			gameDb.setFinalLevel (4);
			lockBut [3].SetActive (false);
			buttons[3].GetComponent<UIButton>().enabled = true;
			print ("active3");
		}
		
		if (gameDb.getLevel5 () == "true" && gameDb.getFinalLevel () == 4) {
			gameDb.setFinalLevel (5);
			lockBut [4].SetActive (false);
			buttons[4].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel6 () == "true" && gameDb.getFinalLevel () == 5) {
			gameDb.setFinalLevel (6);
			lockBut [5].SetActive (false);
			buttons[5].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel7 () == "true" && gameDb.getFinalLevel () == 6) {
			gameDb.setFinalLevel (7);
			lockBut [6].SetActive (false);
			buttons[6].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel8 () == "true" && gameDb.getFinalLevel () == 7) {
			gameDb.setFinalLevel (8);
			lockBut [7].SetActive (false);
			buttons[7].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel9 () == "true" && gameDb.getFinalLevel () == 8) {
			gameDb.setFinalLevel (9);
			lockBut [8].SetActive (false);
			buttons[8].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel10 () == "true" && gameDb.getFinalLevel () == 9) {
			gameDb.setFinalLevel (10);
			lockBut [9].SetActive (false);
			buttons[9].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel11 () == "true" && gameDb.getFinalLevel () == 10) {
			gameDb.setFinalLevel (11);
			lockBut [10].SetActive (false);
			buttons[10].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel12 () == "true" && gameDb.getFinalLevel () == 11) {
			gameDb.setFinalLevel (12);
			lockBut [11].SetActive (false);
			buttons[11].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel13 () == "true" && gameDb.getFinalLevel () == 12) {
			gameDb.setFinalLevel (13);
			lockBut [12].SetActive (false);
			buttons[12].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel14 () == "true" && gameDb.getFinalLevel () == 13) {
			gameDb.setFinalLevel (14);
			lockBut [13].SetActive (false);
			buttons[13].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel15 () == "true" && gameDb.getFinalLevel () == 14) {
			gameDb.setFinalLevel (15);
			lockBut [14].SetActive (false);
			buttons[14].GetComponent<UIButton>().enabled = true;
		}

		if (gameDb.getLevel16 () == "true" && gameDb.getFinalLevel () == 15) {
			gameDb.setFinalLevel (16);
			lockBut [15].SetActive (false);
			buttons[15].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel17 () == "true" && gameDb.getFinalLevel () == 16) {
			gameDb.setFinalLevel (17);
			lockBut [16].SetActive (false);
			buttons[16].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel18 () == "true" && gameDb.getFinalLevel () == 17) {
			gameDb.setFinalLevel (18);
			lockBut [17].SetActive (false);
			buttons[17].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel19 () == "true" && gameDb.getFinalLevel () == 18) {
			gameDb.setFinalLevel (19);
			lockBut [18].SetActive (false);
			buttons[18].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel20 () == "true" && gameDb.getFinalLevel () == 19) {
			gameDb.setFinalLevel (20);
			lockBut [19].SetActive (false);
			buttons[19].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel21 () == "true" && gameDb.getFinalLevel () == 20) {
			gameDb.setFinalLevel (21);
			lockBut [20].SetActive (false);
			buttons[20].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel22 () == "true" && gameDb.getFinalLevel () == 21) {
			gameDb.setFinalLevel (22);
			lockBut [21].SetActive (false);
			buttons[21].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel23 () == "true" && gameDb.getFinalLevel () == 22) {
			gameDb.setFinalLevel (23);
			lockBut [22].SetActive (false);
			buttons[22].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel24 () == "true" && gameDb.getFinalLevel () == 23) {
			gameDb.setFinalLevel (24);
			lockBut [23].SetActive (false);
			buttons[23].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel25 () == "true" && gameDb.getFinalLevel () == 24) {
			gameDb.setFinalLevel (25);
			lockBut [24].SetActive (false);
			buttons[24].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel26 () == "true" && gameDb.getFinalLevel () == 25) {
			gameDb.setFinalLevel (26);
			lockBut [25].SetActive (false);
			buttons[25].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel27 () == "true" && gameDb.getFinalLevel () == 26) {
			gameDb.setFinalLevel (27);
			lockBut [26].SetActive (false);
			buttons[26].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel28 () == "true" && gameDb.getFinalLevel () == 27) {
			gameDb.setFinalLevel (28);
			lockBut [27].SetActive (false);
			buttons[27].GetComponent<UIButton>().enabled = true;
		}
		
		if (gameDb.getLevel29 () == "true" && gameDb.getFinalLevel () == 28) {
			gameDb.setFinalLevel (29);
			lockBut [28].SetActive (false);
			buttons[28].GetComponent<UIButton>().enabled = true;
		}
		
		// Last step handled. The final level is not raised above 30 here.
		if (gameDb.getLevel30 () == "true" && gameDb.getFinalLevel () == 29) {
			gameDb.setFinalLevel (30);
			lockBut [29].SetActive (false);
			buttons[29].GetComponent<UIButton>().enabled = true;
		}
	}

	/// <summary>
	/// Call-counting timer for label. While labelClick is true, each call increments cound. On the
	/// call where cound has reached 200, it resets cound to 0, hides the label and disarms.
	/// Counting from 0, that is the 201st call after arming.
	/// </summary>
	void comingSoonLavel(){
		if (labelClick) {
					if (cound >= 200) {
				cound = 0;
				label.gameObject.SetActive(false);
				labelClick = false;
					} else {
						cound++;
					}
		}
	}

	/// <summary>
	/// Same destination as the Escape key in Update.
	/// </summary>
	void BackFunc() {
		Application.LoadLevel ("MainScreen");

	}
	
	/// <summary>
	/// Each clickN repeats the check against the stored final level, so a click on a still-locked
	/// level does nothing even if its button reacts. On success it stores the level number and
	/// levelEndCntN in gameDb before leaving the scene.
	/// </summary>
	void click1 () {
		print ("3=" + gameDb.getFinalLevel ());
		if (gameDb.getFinalLevel () >= 1) {
			gameDb.setLevel (1);
			// Level 1 gets levelEndCnt1 = 2.
			gameDb.setLevelEnd (levelEndCnt1); 
			loading.SetActive(true);
			Application.LoadLevel ("MyGamePlay");
		}
		
	}
	
	void click2() {
		
		// The final level must be at least 2. It reaches 2 either in lockBlast or from earlier
		// saved progress.
		if (gameDb.getFinalLevel () >= 2) {
			gameDb.setLevel (2);
			gameDb.setLevelEnd (levelEndCnt2); 
			loading.SetActive(true);
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click3() {
		if (gameDb.getFinalLevel () >= 3) {
			gameDb.setLevel (3);
			gameDb.setLevelEnd (levelEndCnt3); 
			loading.SetActive(true);
			Application.LoadLevel ("MyGamePlay");
			}
	}
	
	void click4() {
		if (gameDb.getFinalLevel () >= 4) {
			gameDb.setLevel (4);
			gameDb.setLevelEnd (levelEndCnt4); 
			loading.SetActive(true);
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click5 () {
		if (gameDb.getFinalLevel () >= 5) {
			gameDb.setLevel (5);
			gameDb.setLevelEnd (levelEndCnt5); 
			loading.SetActive(true);
			Application.LoadLevel ("MyGamePlay");
			}
	}
	
	void click6() {
		if (gameDb.getFinalLevel () >= 6) {
			gameDb.setLevel (6);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt6); 
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click7() {
		if (gameDb.getFinalLevel () >= 7) {
			gameDb.setLevel (7);
			gameDb.setLevelEnd (levelEndCnt7); 
			loading.SetActive(true);
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click8() {
		print ("sasasa sas " + gameDb.getLevel8 () + " sas asas sa " +gameDb.getFinalLevel ());
		if (gameDb.getFinalLevel () >=8) {
			gameDb.setLevel (8);
			gameDb.setLevelEnd (levelEndCnt8); 
			loading.SetActive(true);
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click9() {
		if (gameDb.getFinalLevel () >=9) {
			gameDb.setLevel (9);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt9); 
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click10() {
		if (gameDb.getFinalLevel () >=10) {
			gameDb.setLevel (10);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt10); 
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click11() {
		if (gameDb.getFinalLevel () >=11) {
			gameDb.setLevel (11);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt11); 
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click12() {
		if (gameDb.getFinalLevel () >=12) {
			gameDb.setLevel (12);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt12); 
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click13() {
		if (gameDb.getFinalLevel () >=13) {
			gameDb.setLevel (13);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt13); 
			Application.LoadLevel ("MyGamePlay");
		}
		
	}
	
	void click14() {
		if (gameDb.getFinalLevel () >=14) {
			gameDb.setLevel (14);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt14); 
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click15() {
		if (gameDb.getFinalLevel () >=15) {
			gameDb.setLevel (15);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt15); 
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click16() {
		if (gameDb.getFinalLevel () >=16) {
			gameDb.setLevel (16);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt16); 
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click17() {
		if (gameDb.getFinalLevel () >=17) {
			gameDb.setLevel (17);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt17); 
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click18() {
		if (gameDb.getFinalLevel () >=18) {
			gameDb.setLevel (18);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt18); 
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click19() {
		if (gameDb.getFinalLevel () >=19) {
			gameDb.setLevel (19);
			gameDb.setLevelEnd (levelEndCnt19); 
			loading.SetActive(true);
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click20() {
		if (gameDb.getFinalLevel () >=20) {
			gameDb.setLevel (20);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt20); 
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	/// <summary>
	/// From level 21 the levelEnd step widens to 4, giving levelEndCnt21 = 44.
	/// </summary>
	void click21() {
		if (gameDb.getFinalLevel () >=21) {
			gameDb.setLevel (21);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt21); 
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click22() {
		if (gameDb.getFinalLevel () >=22) {
			gameDb.setLevel (22);
			gameDb.setLevelEnd (levelEndCnt22); 
			loading.SetActive(true);
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click23() {
		if (gameDb.getFinalLevel () >=23) {
			gameDb.setLevel (23);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt23); 
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click24() {
		if (gameDb.getFinalLevel () >=24) {
			gameDb.setLevel (24);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt24); 
			Application.LoadLevel ("MyGamePlay");
		}
		
	}
	
	void click25() {
		if (gameDb.getFinalLevel () >=25) {
			gameDb.setLevel (25);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt25); 
			Application.LoadLevel ("MyGamePlay");
		}
		
	}
	
	/// <summary>
	/// From level 26 the step widens to 6, giving levelEndCnt26 = 66.
	/// </summary>
	void click26() {
		if (gameDb.getFinalLevel () >=26) {
			gameDb.setLevel (26);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt26); 
			Application.LoadLevel ("MyGamePlay");
		}
		
	}
	
	void click27() {
		if (gameDb.getFinalLevel () >=27) {
			gameDb.setLevel (27);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt27); 
			Application.LoadLevel ("MyGamePlay");
		}
		
	}
	
	void click28() {
		if (gameDb.getFinalLevel () >=28) {
			gameDb.setLevel (28);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt28); 
			Application.LoadLevel ("MyGamePlay");
		}
	}
	
	void click29() {
		if (gameDb.getFinalLevel () >=29) {
			gameDb.setLevel (29);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt29); 
			Application.LoadLevel ("MyGamePlay");
		}
		
	}
	
	/// <summary>
	/// Bound to buttons[29] in Start. It opens only once lockBlast or saved progress has reached
	/// 30, and it passes levelEndCnt30 = 90.
	/// </summary>
	void click30() {
		if (gameDb.getFinalLevel () >=30) {
			gameDb.setLevel (30);
			loading.SetActive(true);
			gameDb.setLevelEnd (levelEndCnt30); 
			Application.LoadLevel ("MyGamePlay");
		}
		
	}
		
}
