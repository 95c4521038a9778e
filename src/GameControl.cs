/*
 * Runs the in-game UI of a level. Start wires each button to a handler, loads the power-up counts
 * from gameDb and sets the static gc instance. Update refreshes the box, decCoin and distance
 * labels and counts frames into an elapsed-time tick. It also turns the ad plugins' loaded and
 * closed flags into shows and coin rewards, and toggles pause on Escape. At game over or level
 * end, the run's coins minus decCoin are banked into gameDb's total. Leaving from the pause screen
 * banks them through moveToLevel instead. A revive costs 10 gems and hands over to
 * GameAttribute.Relife.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;

public class GameControl : MonoBehaviour {
	
	/// <summary>
	/// Static handle to the active instance, assigned in Start, so it is null until that Start has
	/// run.
	/// </summary>
	public static GameControl gc;
	public Button Pause;
	public Text BoxCound;
	public Text decScore;
	public Text Distance;
	public Button Resume;
	public Button Restart;
	public Button PauseQuit;
	public Button Retry;
	public GameObject LRbutton;
	public Button LeaderBoard;
	public Button LevelendLeaderBoard;
	public Button GameoverQuit;
	/// <summary>
	/// An NGUI UIButton, so Start wires it through EventDelegate.Set to EnableGameOver instead of
	/// onClick.AddListener.
	/// </summary>
	public UIButton ReviveCloseButton;
	
	
	public GameObject PauseScreen;
	public GameObject GameoverScreen; 
	public GameObject LevelEndScreen;
	public GameObject CommonButtons;
	
	
	// variables for go screen
	public Text CurCoins;
	public Text Total;
	public Text CurDist;
	public Text Best;
	
	
	// variables for level end screen
	public Text CurCoins1;
	public Text Total1;
	public Text CurDist1;
	public Text Best1;
	public Text Player1;
	public Text Player2;
	public Text Player3;
	
	
	public Button home;
	public Button level;
	public Button shop;
	
	//variables for missions
	public Toggle mission1;
	public Toggle mission2;
	public Toggle mission3;
	
	public Toggle mission1game;
	public Toggle mission2game;
	public Toggle mission3game;
	
	public Text mission1text;
	public Text mission2text;
	public Text mission3text;
	
	public Text mission1gametext;
	public Text mission2gametext;
	public Text mission3gametext;
	
	
	/// <summary>
	/// Boost counts copied from gameDb by PowerUpActivation. The spend handlers re-read gameDb
	/// first, so the stored value, not these fields, decides whether a charge can be spent.
	/// </summary>
	public int headstartCount;
	public int megaheadstartCount;
	private int shieldCount;
	private int nutroPowerCount;
	private int SlowCount;
	private int autoTransCount;
	private int eQuakeCount;
	private int relifeCount;
	
	public Button Shield;
	public Button Nutro;
	public Button Slow;
	public Button AutoTransform;
	
	
	public Text shieldPowCount;
	public Text NutroCount;
	public Text SlowPowCount;
	public Text AutoCount;
	
	public Image ReviveProgress;
	public GameObject ReviveScreen;
	public Button Revive;
	TimeSpan timeSpan;
	/// <summary>
	/// Frame counter and tick count behind the elapsed time that TimeUpdate stores.
	/// </summary>
	int cound=0;
	int valIncrese=0;
	public Button Free20Coins;
	public Button Free50Coins;
	/// <summary>
	/// Request flags set by the Free20Coins and Free50Coins buttons. Update shows the matching ad
	/// only while its flag is set, then clears it.
	/// </summary>
	bool Free20CoinsFlag=false;
	bool FreeCoinsFlag=false;
	public Canvas Game;
	public Canvas Game2;
	public Canvas Exit;
	public Button Yes;
	/// <summary>
	/// Set by PauseFunc and cleared on resume or restart. HomeFunc and LevelFunc bank the run
	/// through moveToLevel only while it is set.
	/// </summary>
	bool pauseButtonPressed=false;
	public Text CrownCnt;
	public GameObject Alert;
	int gameOverCnt=0;
	
	
	/// <summary>
	/// Ad unit ids handed to the plugins by startVideoAd and startIntersAd. They are public, so
	/// they can be set in the Inspector.
	/// </summary>
	public string Video_Ad_Id = "YOUR_ADMOB_AD_UNIT_ID";
	public string Inters_Ad_Id = "YOUR_ADMOB_AD_UNIT_ID";
	
	
	// scores for GameOver screen
	private int level1Star3Val = 1500;
	/// <summary>
	/// Three score thresholds per level, with Star3 the highest. They grow in tiers, from a Star3
	/// of 1500 in levels 1 to 10 up to 15000 in level 30.
	/// </summary>
	private int level1Star2Val = 1000;
	private int level1Star1Val = 500;
	
	
	private int level2Star3Val = 1500;
	private int level2Star2Val = 1000;
	private int level2Star1Val = 500;
	
	private int level3Star3Val = 1500;
	private int level3Star2Val = 1000;
	private int level3Star1Val = 500;
	
	private int level4Star3Val = 1500;
	private int level4Star2Val = 1000;
	private int level4Star1Val = 500;
	
	private int level5Star3Val = 1500;
	private int level5Star2Val = 1000;
	private int level5Star1Val = 500;
	
	private int level6Star3Val = 1500;
	private int level6Star2Val = 1000;
	private int level6Star1Val = 1500;
	
	private int level7Star3Val = 1500;
	private int level7Star2Val = 1000;
	private int level7Star1Val = 500;
	
	private int level8Star3Val = 1500;
	private int level8Star2Val = 1000;
	private int level8Star1Val = 500;
	
	private int level9Star3Val = 1500;
	private int level9Star2Val = 1000;
	private int level9Star1Val = 500;
	
	private int level10Star3Val = 1500;
	private int level10Star2Val = 1000;
	private int level10Star1Val = 500;
	// =======================================================================
	
	private int level11Star3Val = 2250;
	private int level11Star2Val = 1500;
	private int level11Star1Val = 750;
	
	private int level12Star3Val = 2250;
	private int level12Star2Val = 1500;
	private int level12Star1Val = 750;
	
	private int level13Star3Val = 2250;
	private int level13Star2Val = 1500;
	private int level13Star1Val = 750;
	
	private int level14Star3Val = 2250;
	private int level14Star2Val = 1500;
	private int level14Star1Val = 750;
	
	private int level15Star3Val = 2250;
	private int level15Star2Val = 1500;
	private int level15Star1Val = 750;
	
	private int level16Star3Val = 2250;
	private int level16Star2Val = 1500;
	private int level16Star1Val = 750;
	
	private int level17Star3Val = 2250;
	private int level17Star2Val = 1500;
	private int level17Star1Val = 750;
	
	private int level18Star3Val = 2250;
	private int level18Star2Val = 1500;
	private int level18Star1Val = 750;
	
	private int level19Star3Val = 2250;
	private int level19Star2Val = 1500;
	private int level19Star1Val = 750;
	
	private int level20Star3Val = 2250;
	private int level20Star2Val = 1500;
	private int level20Star1Val = 750;
	// =======================================================================
	
	private int level21Star3Val = 3000;
	private int level21Star2Val = 2000;
	private int level21Star1Val = 1000;
	
	private int level22Star3Val = 3000;
	private int level22Star2Val = 2000;
	private int level22Star1Val = 1000;
	
	private int level23Star3Val = 3000;
	private int level23Star2Val = 2000;
	private int level23Star1Val = 1000;
	
	private int level24Star3Val = 3000;
	private int level24Star2Val = 2000;
	private int level24Star1Val = 1000;
	
	private int level25Star3Val = 3000;
	private int level25Star2Val = 2000;
	private int level25Star1Val = 1000;
	// =======================================================================
	private int level26Star3Val = 6000;
	private int level26Star2Val = 4000;
	private int level26Star1Val = 2000;
	
	private int level27Star3Val = 6000;
	private int level27Star2Val = 4000;
	private int level27Star1Val = 2000;
	
	private int level28Star3Val = 7500;
	private int level28Star2Val = 5000;
	private int level28Star1Val = 2500;
	
	private int level29Star3Val = 7500;
	private int level29Star2Val = 5000;
	private int level29Star1Val = 2500;
	
	private int level30Star3Val = 15000;
	private int level30Star2Val = 10000;
	private int level30Star1Val = 5000;

	// Use this for initialization
	
	
	void Start () {

		// On a square screen the CanvasScaler matches height fully (1.0), so the layout scales by
		// height.
		if (Screen.width == Screen.height) {
			GetComponent<CanvasScaler> ().matchWidthOrHeight = 1.0f;
		}
		if(gameDb.getLevel()>1)
		{
		}	
		gc = this;     
		
		// LeaderBoard and LevelendLeaderBoard share LeaderBoardFunc, and the level and Yes buttons
		// share LevelFunc.
		Pause.onClick.AddListener(()=>
		                          {
			PauseFunc();
		});
		
		Resume.onClick.AddListener(() => {
			ResumeFunc();
		});
		
		Restart.onClick.AddListener(() => {
			RestartFunc();
		});
		
		PauseQuit.onClick.AddListener(() => {
			PauseQuitFunc();
		});
		
		Retry.onClick.AddListener(() => {
			RetryFunc();
		});
		
		LeaderBoard.onClick.AddListener(() => {
			LeaderBoardFunc();
		});	
		
		LevelendLeaderBoard.onClick.AddListener(() => {
			LeaderBoardFunc();
		});	
		
		GameoverQuit.onClick.AddListener(() => {
			GameoverQuitFunc();
		});
		
		home.onClick.AddListener(()=>{
			HomeFunc();
		});

		Shield.onClick.AddListener(()=>{
			ShieldPower();
		});
		Nutro.onClick.AddListener(()=>{
			NutroPower();
		});
		Slow.onClick.AddListener(()=>{
			SlowPower();
		});
		AutoTransform.onClick.AddListener(()=>{
			AutoTransPower();
		});

		level.onClick.AddListener(()=>{
			LevelFunc();
		});
		
		Revive.onClick.AddListener(()=>{
			relifeGame();
		});
		
		EventDelegate.Set(ReviveCloseButton.onClick, EnableGameOver);

		// Starts creating an interstitial and also tries to show whatever is loaded now.
		// Free20CoinsFlag makes Update show the new ad once it reports loaded.
		Free20Coins.onClick.AddListener(()=>{
			Free20CoinsFlag = true;
			StartCoroutine("startIntersAd");
			showIntersAd();
		});

		// Starts creating the video ad; FreeCoinsFlag makes Update show it once it reports loaded.
		// The 50 coins are added in Update when the plugin reports the ad closed.
		Free50Coins.onClick.AddListener(()=>{
			FreeCoinsFlag = true;
			StartCoroutine("startVideoAd");
		});
		
		Yes.onClick.AddListener(() => {
			LevelFunc();
		});
		// The counts must be loaded before the four labels below are filled from these fields.
		PowerUpActivation ();

		shieldPowCount.text = ""+shieldCount;
		NutroCount.text = ""+nutroPowerCount;
		SlowPowCount.text = ""+SlowCount;
		AutoCount.text = ""+autoTransCount;
		
		
		CrownCnt.text = ""+gameDb.getTotalGems();
		
		ReviveProgress.fillAmount = 0;
	}
	
	
	
	
	/// <summary>
	/// Converts valIncrese ticks to hours, minutes and seconds and stores each part in gameDb as a
	/// string. It then zeroes the ticks, so each call stores only the time since the previous call.
	/// Example: 3725 ticks give 1 h 2 min 5 s, saved as "1", "2" and "5".
	/// </summary>
	void TimeUpdate()
	{
		
		
		TimeSpan secondsSpan = TimeSpan.FromSeconds(valIncrese);
		// The hour and minute spans are zero, so the result equals the seconds span alone.
		TimeSpan minuteSpan = TimeSpan.FromMinutes(0);
		TimeSpan hourSpan = TimeSpan.FromHours(0);
		TimeSpan curTime = minuteSpan.Add(secondsSpan);
		timeSpan = hourSpan.Add(curTime);
		
		gameDb.setStartHour(""+timeSpan.Hours );
		gameDb.setStartMin(""+timeSpan.Minutes);
		gameDb.setStartSec(""+timeSpan.Seconds);
		
		string str = string.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
		
		valIncrese = 0;
	}
	
	
	/// <summary>
	/// Only sets the flag and pauses; showing PauseScreen is left to the caller, as the Escape
	/// branch of Update does.
	/// </summary>
	void PauseFunc() {
		pauseButtonPressed = true;
		GameAttribute.gameAttribute.Pause(true);
	}
	
	/// <summary>
	/// After unpausing, loadIntersAd starts creating an interstitial unless ad-free.
	/// </summary>
	void ResumeFunc() {
		GameAttribute.gameAttribute.Pause(false);
		pauseButtonPressed = false;
		loadIntersAd();
	}

	void RestartFunc() {
		restartGame ();
	}
	
	void PauseQuitFunc() {

	}
	
	void GameoverQuitFunc() {

	}
	
	void RetryFunc() {
		restartGame ();
	}
	
	/// <summary>
	/// TimeUpdate runs before the scene is replaced, so the elapsed time is stored first.
	/// </summary>
	void LeaderBoardFunc() {
		TimeUpdate ();
		Application.LoadLevel ("LeaderBoard");
	}
	
	/// <summary>
	/// Stores elapsed time and banks the run if it was left from pause. It then records MainScreen
	/// as the target in gameDb and loads the LoadScene scene. LevelFunc follows the same path with
	/// LevelScene as the target.
	/// </summary>
	public void HomeFunc() {
		TimeUpdate ();
		if (pauseButtonPressed) {
			pauseButtonPressed = false;
			moveToLevel();
		}
		gameDb.SetLoadScene ("MainScreen");
		Application.LoadLevel ("LoadScene");
	}
	
	public void LevelFunc() {
		print ("level 1");
		TimeUpdate ();
		if (pauseButtonPressed) {
			pauseButtonPressed = false;
			moveToLevel();
		}
		print ("level 1");
		gameDb.SetLoadScene ("LevelScene");
		Application.LoadLevel ("LoadScene");		
		print ("level 3");
	}
	
	/// <summary>
	/// Banks a run left from pause. The run's coins minus decCoin, floored at 0, go onto gameDb's
	/// total. The distance replaces the stored best only when it is greater, and rhinoDistance is
	/// stored as is. Example: coin 120 and decCoin 30 add 90; coin 10 and decCoin 25 add 0.
	/// </summary>
	void moveToLevel() {
		int totalCoin = gameDb.getTotalCoin ();
		int reliefCount = GameData.LoadRelifeCounte ();
		float score = 0;
		
		score = (GameAttribute.gameAttribute.coin - GameAttribute.gameAttribute.decCoin);
		if (score <= 0) {
			score = 0;
		}
		
		
		gameDb.setTotalCoin ((int)score + totalCoin);
		
		int curdistance = GameData.LoadDistance();
		if ((int)GameAttribute.gameAttribute.distance > curdistance) 
		{
			GameData.SaveDistance((int)GameAttribute.gameAttribute.distance);
		}
		
		gameDb.setRhinoDistance ((int)GameAttribute.gameAttribute.rhinoDistance);
		
	}
	
	// Update is called once per frame
	
	void Update () {
		
		// The box count is shown only once Controller's instance exists. The other labels read
		// GameAttribute.gameAttribute unguarded.
		if (Controller.instace) {
			BoxCound.text=""+Controller.instace.boxCnt+"/"+gameDb.getLevelEnd();
		}
		decScore.text = ""+GameAttribute.gameAttribute.decCoin;
		Distance.text = ""+(int)GameAttribute.gameAttribute.distance; 
		
		// One tick every 61 frames: cound runs from 0 to 60, and the frame that finds it at 60
		// resets it and adds one to valIncrese.
		if (cound >= 60) {
			cound=0;
			valIncrese++;
		} else {
			cound++;
		}
		// A loaded flag is cleared whenever it is seen, so a load with no pending request is
		// consumed without a show.
		if(AdMobPluginInterstitial.instance.Adloaded)
		{
			
			AdMobPluginInterstitial.instance.Adloaded=false;
			if(Free20CoinsFlag)
			{
				Free20CoinsFlag = false;
				showIntersAd();
			}
		}	
		
		// Clearing the flag makes each close report pay 20 coins once, and the closed ad is then
		// destroyed. The video ad below follows the same pattern with 50.
		if(AdMobPluginInterstitial.instance.AdClosed)
		{
			AdMobPluginInterstitial.instance.AdClosed = false;
			gameDb.setTotalCoin (gameDb.getTotalCoin ()+20);
			destroyIntersAd();
		}
		if(AdmobPluginVideo.instance.AdClosed)
		{
			AdmobPluginVideo.instance.AdClosed=false;
			gameDb.setTotalCoin (gameDb.getTotalCoin ()+50);
			destroyVideoAd();
			
		}
		if(AdmobPluginVideo.instance.Adloaded)
		{
			
			AdmobPluginVideo.instance.Adloaded=false;
			if(FreeCoinsFlag)
			{
				FreeCoinsFlag = false;
				showVideoAd();
			}
		}	
		
		
		
		// With PauseScreen up, Escape hides it and CommonButtons and unpauses directly, skipping
		// ResumeFunc's ad load. Otherwise it shows both and goes through PauseFunc.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if(PauseScreen.gameObject.active)
			{
				
				PauseScreen.gameObject.SetActive(false);
				CommonButtons.gameObject.SetActive(false);
				pauseButtonPressed = false;
				GameAttribute.gameAttribute.Pause (false);
				
			}else
			{
				
				PauseScreen.gameObject.SetActive(true);
				CommonButtons.gameObject.SetActive(true);
				PauseFunc();
			}
		}
	}
	/// <summary>
	/// GameOver starts this by name, so relifeGame can stop it with the same string.
	/// </summary>
	IEnumerator ReviveFunc()
	{
		EnableGameOver();
	
		yield return 0;
		
	}
	
	/// <summary>
	/// StartCoroutine runs ReviveFunc up to its first yield at once, so EnableGameOver runs inside
	/// this call.
	/// </summary>
	public void GameOver(){
		
		ReviveProgress.fillAmount = 0;
		
		StartCoroutine("ReviveFunc");
	}
	
	void PowerUpActivation () {
		
		headstartCount = gameDb.getHeadstartBoost();
		megaheadstartCount = gameDb.getMegaheadstartBoost();
		shieldCount = gameDb.getshieldBoost();
		nutroPowerCount = gameDb.getNutropowerBoost();
		SlowCount = gameDb.getSlowMotionBoost();
		autoTransCount=gameDb.getAutoTransformBoost();
	}

	/// <summary>
	/// Spends one stored shield if gameDb holds any. The count is re-read, decremented and saved,
	/// and the run's shieldCount rises by one. Controller then applies the shield and the label is
	/// refreshed. With 0 stored nothing happens.
	/// </summary>
	void ShieldPower(){
		shieldCount = gameDb.getshieldBoost ();
		if (shieldCount > 0) {
			shieldCount--;
			GameAttribute.gameAttribute.shieldCount = GameAttribute.gameAttribute.shieldCount + 1;
			print("GameAttribute.gameAttribute.shieldCount "+GameAttribute.gameAttribute.shieldCount);
			gameDb.setshieldBoost(shieldCount);
			Controller.instace.ShieldPower();
			shieldPowCount.text = ""+shieldCount;
		}
		
	}
	/// <summary>
	/// Same spend pattern as ShieldPower, except that it also adds one to gameDb's local nutro
	/// counter. Example: 3 stored become 2, and the local counter rises by one.
	/// </summary>
	void NutroPower(){
		nutroPowerCount = gameDb.getNutropowerBoost ();
		if (nutroPowerCount > 0) {
			nutroPowerCount--;
			gameDb.setNutropowerBoost(nutroPowerCount);
			GameAttribute.gameAttribute.nutroCount = GameAttribute.gameAttribute.nutroCount + 1;
			gameDb.setNutropowerBoostLocal (gameDb.getNutropowerBoostLocal () + 1);
			Controller.instace.NutroPower();
			
			NutroCount.text = ""+nutroPowerCount;
			
		}
	}
	/// <summary>
	/// Same spend pattern; the effect goes through Controller.SlowSpeed with the run's starterSpeed
	/// and 20.
	/// </summary>
	void SlowPower(){
		
		SlowCount = gameDb.getSlowMotionBoost ();
		if (SlowCount > 0) {
			SlowCount--;
			gameDb.setSlowMotionBoost (SlowCount);
			GameAttribute.gameAttribute.slowCount = GameAttribute.gameAttribute.slowCount + 1;
			Controller.instace.SlowSpeed (GameAttribute.gameAttribute.starterSpeed, 20);
			
			SlowPowCount.text = ""+SlowCount;
		}
		
	}
	
	/// <summary>
	/// Re-reads, decrements and saves the stored count and refreshes the label, but only when at
	/// least one is left.
	/// </summary>
	void AutoTransPower(){
		autoTransCount=gameDb.getAutoTransformBoost();
		if (autoTransCount > 0) {
			autoTransCount--;
			gameDb.setAutoTransformBoost (autoTransCount);
			AutoCount.text = ""+autoTransCount;
		}
		
	}
	
	/// <summary>
	/// Hides every overlay and clears the pause flag. It pauses GameAttribute before resetting it,
	/// then starts loading an interstitial unless ad-free.
	/// </summary>
	void restartGame()
	{
		PauseScreen.SetActive(false);
		GameoverScreen.SetActive(false);
		CommonButtons.SetActive(false);
		LevelEndScreen.SetActive(false);
		pauseButtonPressed = false;
		GameAttribute.gameAttribute.Pause (true);

		GameAttribute.gameAttribute.Reset ();
		loadIntersAd();
	}

	/// <summary>
	/// Stops a pending ReviveFunc, then charges 10 gems for a revive. With 14 gems, 4 remain, the
	/// overlays close and GameAttribute pauses before Relife. With 9, nothing is spent and Alert is
	/// shown.
	/// </summary>
	void relifeGame()
	{

		StopCoroutine ("ReviveFunc");
		if (gameDb.getTotalGems () >= 10) {
			gameDb.setTotalGems(gameDb.getTotalGems()-10);
			CrownCnt.text = ""+gameDb.getTotalGems();
			PauseScreen.SetActive(false);
			GameoverScreen.SetActive(false);
			CommonButtons.SetActive(false);
			GameAttribute.gameAttribute.Pause (true);
			GameAttribute.gameAttribute.Relife ();
		} else {
			Alert.SetActive(true);

		}
		
	}
	/// <summary>
	/// Revives like relifeGame's paid branch and also hides Alert. It does not test the balance, so
	/// with 9 gems setTotalGems would receive -1.
	/// </summary>
	public void relifeOnPurchase()
	{
		gameDb.setTotalGems(gameDb.getTotalGems()-10);
		CrownCnt.text = ""+gameDb.getTotalGems();
		Alert.SetActive(false);
		PauseScreen.SetActive(false);
		GameoverScreen.SetActive(false);
		CommonButtons.SetActive(false);
		GameAttribute.gameAttribute.Pause (true);
		GameAttribute.gameAttribute.Relife ();
	}
	/// <summary>
	/// Ends play and banks the run's coins minus decCoin, floored at 0, before Total shows the new
	/// total. CurCoins shows boxCnt against getLevelEnd. Best shows the stored distance without
	/// saving this run's.
	/// </summary>
	public void EnableGameOver()
	{
		print ("gamse over----2");
		GameAttribute.gameAttribute.isPlaying = false;
		int totalCoin = gameDb.getTotalCoin ();
		int reliefCount = GameData.LoadRelifeCounte ();
		var score = 0.0f;
		GameoverScreen.SetActive(true);
		CommonButtons.SetActive(true);
		LevelAnimateScript.instance.Disable ();
		
		score = (GameAttribute.gameAttribute.coin - GameAttribute.gameAttribute.decCoin);
		if (score <= 0) {
			score = 0;
		}
		
		CurCoins.text = ""+Controller.instace.boxCnt+"/"+gameDb.getLevelEnd();

		gameDb.setTotalCoin ((int)score + totalCoin);
		// What is banked leaves the run, so a revive's game over, ReviveClose or leaving from pause
		// banks only coins taken since.
		GameAttribute.gameAttribute.coin -= score;
		Total.text = "" + gameDb.getTotalCoin ();
		
		CurDist.text = "" + (int)GameAttribute.gameAttribute.distance+" M";
		
		Best.text = "" + GameData.LoadDistance()+" M";
		
		// The ad-free test is an exact, case-sensitive match on "true", so "True" still shows ads.
		if(!gameDb.getAdFree().Equals("true"))
		{
		showIntersAd();
		}
		
	}
	
	/// <summary>
	/// Level-end counterpart of EnableGameOver: it banks coins the same way, hides Restart and
	/// starts the level animation. It shows the box count as full, getLevelEnd over itself, for
	/// example 30/30.
	/// </summary>
	public void EnableLevelEnd()
	{
		GameAttribute.gameAttribute.isPlaying = false;
		int totalCoin = gameDb.getTotalCoin ();
		int reliefCount = GameData.LoadRelifeCounte ();
		var score = 0.0f;
		LevelEndScreen.SetActive(true);
		Restart.gameObject.SetActive (false);
		LevelAnimateScript.instance.Enable ();
		
		score = (GameAttribute.gameAttribute.coin - GameAttribute.gameAttribute.decCoin);
		if (score <= 0) {
			score = 0;
		}
		
		CurCoins1.text = ""+gameDb.getLevelEnd()+"/"+gameDb.getLevelEnd();
		
		gameDb.setTotalCoin ((int)score + totalCoin);
		GameAttribute.gameAttribute.coin -= score;
		Total1.text = "" + gameDb.getTotalCoin ();
		
		CurDist1.text = "" + (int)GameAttribute.gameAttribute.distance+" M";
		
		// A level end comes without a hit, so no hit has saved this run's distance: it is saved
		// here when it beats the best, as moveToLevel does.
		if ((int)GameAttribute.gameAttribute.distance > GameData.LoadDistance()) 
		{
			GameData.SaveDistance((int)GameAttribute.gameAttribute.distance);
		}
		Best1.text = "" + GameData.LoadDistance()+" M";
		// The rank names are written only when all three are non-empty; otherwise the labels keep
		// their earlier text.
		if(gameDb.GetFirstRank() != string.Empty && gameDb.GetSecondRank() != string.Empty && gameDb.GetThirdRank() != string.Empty)
		{
			Player1.text = "1."+ gameDb.GetFirstRank();
			Player2.text = "2."+ gameDb.GetSecondRank();
			Player3.text = "3."+ gameDb.GetThirdRank();
		}
	}
	
	void removePause()
	{
		GameAttribute.gameAttribute.Pause (false);
	}
	
	/// <summary>
	/// Waits one frame at a time until the plugin instance exists, then creates the ad with
	/// Video_Ad_Id. If the instance never appears, the coroutine keeps waiting. startIntersAd does
	/// the same with Inters_Ad_Id.
	/// </summary>
	IEnumerator startVideoAd() {  
		
		while(AdmobPluginVideo.instance == null)
		{
			yield return 0;
		}
		
		AdmobPluginVideo.instance.CreateIntestitialAd(Video_Ad_Id);
	}
	IEnumerator startIntersAd() {  
		
		while(AdMobPluginInterstitial.instance == null)
		{
			yield return 0;
		}
		
		AdMobPluginInterstitial.instance.CreateIntestitialAd(Inters_Ad_Id);
	}
	public void loadIntersAd()
	{
		if(!gameDb.getAdFree().Equals("true"))
		{
		StartCoroutine("startIntersAd");
		}
	}
	/// <summary>
	/// Does nothing while the plugin instance is absent; showIntersAd and destroyIntersAd guard the
	/// same way.
	/// </summary>
	public void showVideoAd()
	{
		if (AdmobPluginVideo.instance != null) 
		{
			AdmobPluginVideo.instance.showIntestitialAd();
		}
		
	}
	public void showIntersAd()
	{
		
		if (AdMobPluginInterstitial.instance != null) 
		{
			AdMobPluginInterstitial.instance.showIntestitialAd();
		}
		
	}
	/// <summary>
	/// Releases a closed ad. Update has already cleared its loaded flag, so that flag is not asked.
	/// </summary>
	public void destroyVideoAd()
	{
		
		if (AdmobPluginVideo.instance != null) 
		{
			AdmobPluginVideo.instance.destroy();
		}
	}
	public void destroyIntersAd()
	{
		if (AdMobPluginInterstitial.instance != null) 
		{
			AdMobPluginInterstitial.instance.destroy();
		}
	}
}
