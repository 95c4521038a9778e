/*
 * Runs the player character of a three-lane runner. Start collects scene objects, wires the
 * on-screen buttons and toggles and may spend a stored head start, then WaitStart launches the
 * UpdateAction coroutine, which takes one pass per frame while life stays above zero. UpdateAction
 * first plays two intro phases, then branches on moveStyle: steady runs call a CheckLane method
 * and MoveForward, while turns started by wall triggers in WallCollision steer the
 * CharacterController along quadratic Bézier segments and, at the end, rebuild the three lane
 * references on the new axis. Keys, swipes and buttons write directInput, and lane and
 * side-collision checks move positionStand. Power-ups set timers that named coroutines count down
 * before they restore speed; Reset stops every coroutine and restarts the loop.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof (CharacterController))]
public class Controller : MonoBehaviour {

	/// <summary>
	/// Start must finish before UpdateAction begins, since that loop and the input, lane and
	/// collision methods all read the fields filled here. Scene objects are looked up by name, so
	/// if one is renamed in the scene its Find returns null and the following GetComponent or
	/// SetActive call throws.
	/// </summary>
	void Start()
	{		
		smallbox = GameObject.Find("smallbox");	
		soundEnable = GameData.LoadSound();
		// The static instace lets other code reach this component, and CancleAutoTransform writes
		// timeSprint through it; a second Controller in the scene would replace it.
		instace = this;
		boxCnt = 0;
		
		camTrans = GameObject.FindGameObjectWithTag("MainCamera").transform;
		// characterController and myController both end up holding the same CharacterController of
		// this object.
		characterController = GetComponent<CharacterController>();			
		speedMove = GameAttribute.gameAttribute.speed;
		jumpSecond = false;
		
		magnet.SetActive(false);
		
		myController= transform.gameObject.GetComponent<CharacterController>(); 
		// Lanes start on the x axis: middle at 0, left at -2.8 and right at +2.8, from refOff.
		posMiddleRef = 0;
		posLeftRef = -refOff;
		posRightRef = refOff;
		
		
		basket = GameObject.Find("basket");
		basketEfft = GameObject.Find("basketEffect");
		dustbin = GameObject.Find("dustbin");
		// The Find result is replaced at once by a new rockBlastObj instance at posRockBlast named
		// Rock4A; doIntro2 explodes it, and doIntro1 builds a new one when it is gone.
		RockBlastIntro = GameObject.Find("Rock4A");
		RockBlastIntro = (GameObject)Instantiate(rockBlastObj, posRockBlast, Quaternion.identity);
		RockBlastIntro.name = "Rock4A";
		RockBlastIntro.transform.eulerAngles = angRockBlast;
		
		leftBut = GameObject.Find("controllLeftBut");
		rightBut = GameObject.Find("controllRightBut");
		instLeftBut = leftBut.GetComponent<UnityEngine.UI.Button>();
		instRightBut = rightBut.GetComponent<UnityEngine.UI.Button>();
		controlPanel = GameObject.Find("Controll");
		butPanel = GameObject.Find("L/Rbutton");
		
		// The toggles start on swipe; the saved mode read a few lines below may switch them to
		// button.
		GameObject ex = GameObject.Find("ButtonTog");
		butTog = ex.GetComponent<UnityEngine.UI.Toggle>();
		butTog.isOn = false;
		
		ex = GameObject.Find("SwipeTog");
		swipeTog = ex.GetComponent<UnityEngine.UI.Toggle>();
		swipeTog.isOn = true;
		
		ex = GameObject.Find("ControllBut");
		ControlBut = ex.GetComponent<UnityEngine.UI.Button>();
		
		ex = GameObject.Find("controllClose");
		ControlCloseBut = ex.GetComponent<UnityEngine.UI.Button>();
		
		// Both panels start hidden; controller(), called from FixedUpdate, shows the button panel
		// again whenever the button toggle is on.
		controlPanel.SetActive(false);
		butPanel.SetActive(false);
		
		dustStorm = GameObject.Find("DustStorm");
		dustStorm.SetActive(false);
		
		RockBlastDone = false;
		
		// The saved mode from gameDb picks the toggle; a value other than "button" or "swipe"
		// keeps the swipe default.
		if(gameDb.getMode()=="button"){
			butTog.isOn = true;
			swipeTog.isOn = false;
		}else if(gameDb.getMode()=="swipe"){
			swipeTog.isOn = true;
			butTog.isOn = false;
		}
		ELEPHAND = GameObject.Find("elephant");
		// A mega head start is tested before a normal one, and each only when LoadTutorial returns
		// "false". Hiding the elephant object and setting DashFlag here means that Rhino and
		// TreeWallRhino smash obstacles instead of calling HitObstacle.
		if (GameControl.gc.megaheadstartCount > 0 && GameData.LoadTutorial().Equals("false"))
		{
			print("megaheadstartCountss");
			ELEPHAND.SetActive(false);
			DashFlag = true;
		}
		else if (GameControl.gc.headstartCount > 0 && GameData.LoadTutorial().Equals("false"))
		{
			ELEPHAND.SetActive(false);
			DashFlag = true;
		}
		else
		{
			ELEPHAND.SetActive(true);
		}
		ElephantAnim = ELEPHAND.GetComponent<Animator>();
		
		// The capsule center and radius are set in code, so values set on the component in the
		// inspector are replaced.
		characterController.center = new Vector3(-0.03f, 0.85f, 0.46f);
		characterController.radius = 0.5f;
		
		
		// WaitStart runs 0.2 s later; it starts UpdateAction and unpauses the game.
		Invoke("WaitStart", 0.2f);
		startCameraFollow = false;
		
		// The same test as above runs again and this time spends the boost: the counter drops by
		// one, is saved through gameDb, and Sprint(16, 40) sets speed 16 with 40 seconds on the
		// sprint timer. The normal head start below uses Sprint(16, 30).
		if (GameControl.gc.megaheadstartCount > 0 && GameData.LoadTutorial().Equals("false")) //Mega boost not magnetspeedboost
		{
			GameControl.gc.megaheadstartCount--;
			gameDb.setMegaheadstartBoost(GameControl.gc.megaheadstartCount);
			// Only when gameDb reports level 21 does a second, local mega head start counter rise;
			// the normal head start does the same for level 11.
			if (gameDb.getLevel() == 21)
			{
				gameDb.setMegaheadstartBoostLocal(gameDb.getMegaheadstartBoostLocal()+1);
			}
			print("mega");
			if (BgWorld.instance.currlevel == 2) {
				missions.instance.megaHeadStartUsed = true;
			}
			HeadStartActive = true;
			Sprint(16, 40);
			
			if (BgWorld.instance.currlevel == 4) {
				missions.instance.updateCoinSpent(2500);
			}
		}
		else if (GameControl.gc.headstartCount > 0 && GameData.LoadTutorial().Equals("false"))
		{
			GameControl.gc.headstartCount--;
			gameDb.setHeadstartBoost(GameControl.gc.headstartCount);
			if (gameDb.getLevel() == 11)
			{
				gameDb.setHeadstartBoostLocal(gameDb.getHeadstartBoostLocal()+1);
			}
			HeadStartActive = true;
			Sprint(16, 30);
			
			if (BgWorld.instance.currlevel == 4) {
				missions.instance.updateCoinSpent(1500);
			}
		}
		//L/R button
		instLeftBut.onClick.AddListener(delegate {this.LeftMove();});
		// The buttons only set flags; UpdateAction turns them into directInput in its free-running
		// branch, so a tap made while turnCol is set waits until the turn has ended.
		instRightBut.onClick.AddListener(delegate {this.rightMove();});
		ControlBut.onClick.AddListener(delegate {this.controllBut();});
		ControlCloseBut.onClick.AddListener(delegate {this.controllCloseBut();});
	}
	
	/// <summary>
	/// Pausing through GameAttribute makes UpdateAction skip all movement until controllCloseBut
	/// unpauses and hides the panel again.
	/// </summary>
	void controllBut(){
		GameAttribute.gameAttribute.Pause(true);
		controlPanel.SetActive(true);
	}
	
	void controllCloseBut(){
		GameAttribute.gameAttribute.Pause(false);
		controlPanel.SetActive(false);
	}
	
	
	public void IdleAnimation()
	{
		ElephantAnim.SetBool("Idle",true);
	}
	
	/// <summary>
	/// Starts another UpdateAction after 0.2 s; the caller must make sure the previous loop has
	/// ended, with life at zero, or been stopped, as Reset does with StopAllCoroutines.
	/// </summary>
	public void StartAgain()
	{
		Invoke("WaitStart", 0.2f);
	}
	
	/// <summary>
	/// Runs for each trigger the player enters. WallCollision goes first and handles only the wall
	/// tags; the separate ifs below each raise a counter, while the chain from Herofall to Rhino is
	/// one else-if, so at most one of those reacts. AcheivementCount and missionCount then test the
	/// same collider.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		WallCollision(col);
		
		// Each boxCnt trigger adds one to the per-run count and spawns a coin effect parented to
		// the basket effect object.
		if(col.tag == "boxCnt")
		{
			boxCnt +=1;
			print("boxCnt "+boxCnt+" "+gameDb.getLevelEnd() );
			var go = (GameObject)Instantiate(effectCoin, basketEfft.transform.position, Quaternion.identity);
			go.transform.parent =basketEfft.transform;
		}
		
		// A box trigger sets finalStrip, so from then on UpdateAction only runs straight and skips
		// both input reading and the turn branches until Reset clears it.
		if( col.tag == "box" )
		{
			positionStand = Position.Middle;
			finalStrip =true;
		}
		if( col.tag == "cameraStop" )
		{
			positionStand = Position.Middle;
			CameraFollow.instace.stopFollow = true;
		}
		
		// These tags raise per-run counters in GameAttribute; AcheivementCount at the end of this
		// method also raises the saved gameDb counters for some of the same tags.
		if( col.tag == "AchieveWoodSharp" )
		{
			GameAttribute.gameAttribute.sharpCount = GameAttribute.gameAttribute.sharpCount + 1;
		}
		if( col.tag == "AchieveRockJump" )
		{
			GameAttribute.gameAttribute.stoneCount = GameAttribute.gameAttribute.stoneCount + 1;
		}
		if( col.tag == "AchieveTreeSmasher" )
		{
			GameAttribute.gameAttribute.fallTreeCount = GameAttribute.gameAttribute.fallTreeCount + 1;
		}
		if( col.tag == "fire" )
		{
			GameAttribute.gameAttribute.fireCount = GameAttribute.gameAttribute.fireCount + 1;
			print("Fire " + GameAttribute.gameAttribute.fireCount);
		}
		if( col.tag == "missionWolf" )
		{
			GameAttribute.gameAttribute.wolfCount = GameAttribute.gameAttribute.wolfCount + 1;
			gameDb.setWolfCound(gameDb.getWolfCound()+1);
			print("sasasasasa"+gameDb.getWolfCound());
		}
		if( col.tag == "missionBee" )
		{
			GameAttribute.gameAttribute.beeCount = GameAttribute.gameAttribute.beeCount + 1;
		}
		if( col.tag == "smash" )
		{
			GameAttribute.gameAttribute.smashCount = GameAttribute.gameAttribute.smashCount + 1;
		}
		
		// A Herofall trigger goes through HitObstacle, which costs a life unless the player is
		// ageless or sprinting.
		if(col.tag == "Herofall")
		{
			HitObstacle();
		}else
		if(col.tag == "RhinoOnly")//RhinoOnly
		{
			// RhinoOnly and Item triggers hand the collider to its Item component; a collider with
			// either tag and no Item throws here.
			col.GetComponent<Item>().RhinoAttackItemGet(col);
		}else if(col.tag == "Item")//Item obj
		{
			col.GetComponent<Item>().ItemGet(col);
		}else if(col.tag == "RhinoFood")//RhinoFood coin
		{
			HitCoin(col.transform);
		}else if(col.tag == "Rhino")//Rhino - bamboo
		{
			Rhino(col);
		}
		// A MsgAlert trigger resets the newTutorial instance.
		if (col.tag == "MsgAlert") {
			newTutorial.instance.reset ();
		}
		AcheivementCount(col);
		missionCount(col);
	}
	
	/// <summary>
	/// Every wall tag starts a turn in the same way: firstTurnCol makes the next TurningLeft or
	/// TurningRight call build its curve, turnCol takes UpdateAction out of the input branch,
	/// turnPathCnt restarts the segment count, and the wall's position becomes the curve origin
	/// turnTransPos. preMoveStyle keeps the run direction from before the turn, which picks the
	/// curve set and the new lane axis at the end. totMoveDist = 9 only makes the first curMoveDist
	/// &lt; totMoveDist test pass; the turning method replaces it with the curve length on its
	/// first call.
	/// </summary>
	public void WallCollision(Collider col) {
		if(col.tag == "wallRight") //rt
		{
			// TurnRight only sets the Right animator bool; FixedUpdate clears it once that state
			// is 95 % played.
			TurnRight();
			firstTurnCol = true;
			turnCol = true;
			turnPathCnt = 0;
			QuickGround();

			turnTransPos = col.transform.position;
			preMoveStyle = moveStyle;
			moveStyle = TURNING_RIGHT;
			curMoveDist = 0;
			totMoveDist = 9.0f;
			// The TurnItem on the wall supplies turnType, which selects the curve points in
			// TurningRight.
			turnType= col.GetComponent<TurnItem>().turnTypeItem;
		}
		else if(col.tag == "wallLeft") //lt
		{
			TurnLeft();
			firstTurnCol = true;
			turnCol = true;
			turnPathCnt = 0;
			QuickGround();
			
			turnTransPos = col.transform.position;
			preMoveStyle = moveStyle;
			moveStyle = TURNING_LEFT;
			curMoveDist = 0;
			totMoveDist = 9.0f;
			turnType= col.GetComponent<TurnItem>().turnTypeItem;
		}
		else if(col.tag == "WallLeftRight") //w rt/lt
		{
			// At a two-way wall a player in the middle lane gets a random side; the lane then
			// decides the direction, so a player already in a side lane chooses the turn.
			if(positionStand == Position.Middle){
				positionStand = (Random.Range(0, 2) == 0) ? Position.Right : Position.Left;
			}
			
			if(positionStand == Position.Right)
			{
				firstTurnCol = true;
				turnCol = true;
				turnPathCnt = 0;
				QuickGround();
				
				turnTransPos = col.transform.position;
				preMoveStyle = moveStyle;
				moveStyle = TURNING_RIGHT;
				turnType= col.GetComponent<TurnItem>().turnTypeItem;
				curMoveDist = 0;
				totMoveDist = 9.0f;
			}
			else if(positionStand == Position.Left)
			{
				firstTurnCol = true;
				turnCol = true;
				turnPathCnt = 0;
				QuickGround();
				
				turnTransPos = col.transform.position;
				preMoveStyle = moveStyle;
				moveStyle = TURNING_LEFT;
				turnType= col.GetComponent<TurnItem>().turnTypeItem;
				// Only the left branch sets changeEpPos and epPosXoff: -107 for LtRtTurn and -116
				// for LtRtLngTurn.
				changeEpPos = true; //ltrt only
				if(turnType == TurnType.LtRtTurn) epPosXoff = -107.0f;
				else if(turnType == TurnType.LtRtLngTurn) epPosXoff = -116.0f;
				curMoveDist = 0;
				totMoveDist = 9.0f;
			}
		}
		else if(col.tag == "wallFullRight") //full rt
		{
			// A full turn runs three curve segments in UpdateAction, turnPathCnt 0 to 2, and
			// leaves running the opposite way along x.
			firstTurnCol = true;
			turnCol = true;
			turnPathCnt = 0;
			QuickGround();

			turnTransPos = col.transform.position;
			preMoveStyle = moveStyle;
			moveStyle = FULL_RIGHT;
			curMoveDist = 0;
			totMoveDist = 9.0f;
			turnType= col.GetComponent<TurnItem>().turnTypeItem;
		}
		else if(col.tag == "wallFullLeft") //full lt
		{
			firstTurnCol = true;
			turnCol = true;
			turnPathCnt = 0;
			QuickGround();
			
			turnTransPos = col.transform.position;
			preMoveStyle = moveStyle;
			moveStyle = FULL_LEFT;
			curMoveDist = 0;
			totMoveDist = 9.0f;
			turnType= col.GetComponent<TurnItem>().turnTypeItem;
		}
		else if(col.tag == "wallSRight") //s rt
		{
			firstTurnCol = true;
			turnCol = true;
			turnPathCnt = 0;
			QuickGround();

			turnTransPos = col.transform.position;
			preMoveStyle = moveStyle;
			moveStyle = STURNING_RIGHT; //s turn rt 
			curMoveDist = 0;
			totMoveDist = 9.0f;
			turnType= col.GetComponent<TurnItem>().turnTypeItem;
			// maxTurnPathCnt is the number of segments the S turn runs: 1 for YRt, 4 for
			// YLngRtFull, 3 for YLngRtHalf and 2 otherwise. For the long Y types yLngTurnOff
			// shifts the later segments sideways by the lane: 0 in the middle, +2.8 from the left
			// lane, -2.8 from the right lane.
			if(turnType == TurnType.YRt) maxTurnPathCnt = 1;
			else if(turnType == TurnType.YLngRtFull) {
				if(positionStand == Position.Middle) yLngTurnOff = 0;
				else if(positionStand == Position.Left) yLngTurnOff = refOff;
				else if(positionStand == Position.Right) yLngTurnOff = -refOff;
				maxTurnPathCnt = 4;
			}
			else if(turnType == TurnType.YLngRtHalf) {
				if(positionStand == Position.Middle) yLngTurnOff = 0;
				else if(positionStand == Position.Left) yLngTurnOff = refOff;
				else if(positionStand == Position.Right) yLngTurnOff = -refOff;
				maxTurnPathCnt = 3;
			}
			else maxTurnPathCnt = 2;
		}
		else if(col.tag == "wallSLeft") //lt
		{
			firstTurnCol = true;
			turnCol = true;
			turnPathCnt = 0;
			QuickGround();
			
			turnTransPos = col.transform.position;
			preMoveStyle = moveStyle;
			moveStyle = STURNING_LEFT; //s turn lt 
			curMoveDist = 0;
			totMoveDist = 9.0f;
			turnType= col.GetComponent<TurnItem>().turnTypeItem;
			// Both branches give 2, so every S-left turn runs two segments.
			if(turnType == TurnType.YRt) maxTurnPathCnt = 2;
			else maxTurnPathCnt = 2;
		}
		else if(col.tag == "wallSLeftRight") //s rt/lt
		{
			firstTurnCol = true;
			turnCol = true;
			turnPathCnt = 0;
			QuickGround();
			
			turnTransPos = col.transform.position;
			curMoveDist = 0;
			totMoveDist = 9.0f;
			// A middle-lane player is sent to a random side with no sideways offset; from a side
			// lane the offset is refOff.
			if(positionStand == Position.Middle){
				positionStand = (Random.Range(0, 2) == 0) ? Position.Left : Position.Right;
				yLngTurnOff = 0;
			}
			else yLngTurnOff = refOff;
			if(positionStand == Position.Right)
			{
				preMoveStyle = moveStyle;
				moveStyle = STURNING_RIGHT; //s turn rt 
				turnType= col.GetComponent<TurnItem>().turnTypeItem;
				// YLtRt is narrowed to the one-way type for the side taken, YRt here and YLt
				// below, so the one-segment curves are used and maxTurnPathCnt becomes 1.
				if(turnType == TurnType.YLtRt) turnType = TurnType.YRt;
			}
			else if(positionStand == Position.Left)
			{
				preMoveStyle = moveStyle;
				moveStyle = STURNING_LEFT; //s turn lt 
				turnType= col.GetComponent<TurnItem>().turnTypeItem;
				changeEpPos = true; //ltrt only
				if(turnType == TurnType.YLtRt) {
					turnType = TurnType.YLt;
					epPosXoff = -8.0f;
				}
				else if(turnType == TurnType.YLngLtRt) epPosXoff = -22.0f;
			}
			// Example: YLtRt from the left lane becomes YLt and runs 1 segment; YLngLtRt keeps its
			// type and runs 2.
			if(turnType == TurnType.YLt || turnType == TurnType.YRt) maxTurnPathCnt = 1;
			else maxTurnPathCnt = 2;
		}
	}
	
	/// <summary>
	/// A monster-plant collider is disabled after it has been met once, so the same plant is not
	/// counted again; the mission count only rises at currlevel 5.
	/// </summary>
	public void missionCount(Collider col) {
		if ( col.tag == "missionMonsterPlant" )
		{
			if (BgWorld.instance.currlevel == 5) {
				missions.instance.updateMonsterPlantCnt();			
			}
			col.enabled = false;
		}
	}
	
	/// <summary>
	/// Waits three seconds, then turns the given collider back on; callers start it with
	/// StartCoroutine.
	/// </summary>
	public IEnumerator EnableCollider(Collider col) {
		yield return new WaitForSeconds(3);
		col.enabled = true;
	}
	
	/// <summary>
	/// Each saved counter is read from gameDb, raised by one and written back. Barrel and
	/// tree-smasher hits only count while DashFlag is set, that is during a dash, a head start,
	/// NutroPower or ShieldPower.
	/// </summary>
	public void AcheivementCount(Collider col) {
		if ( col.tag == "AchieveWoodBox" )
		{
			gameDb.setWoodBoxCound(gameDb.getWoodBoxCound()+1);
		}
		else if( col.tag == "AchieveFire" )
		{
			gameDb.setfireJumpCound(gameDb.getfireJumpCound()+1);
		}
		else if( col.tag == "AchieveBarrel" )
		{
			if(DashFlag)
			{
				gameDb.setBarriesCound(gameDb.getBarriesCound()+1);
			}
		}
		else if( col.tag == "AchieveTreeSmasher" )
		{
			if(DashFlag)
			{
				gameDb.setFallingTreeCound(gameDb.getFallingTreeCound()+1);
			}
		}
		else if( col.tag == "AchieveWoodSharp" )
		{
			gameDb.setWoodSharpCound(gameDb.getWoodSharpCound()+1);
		}
		else if( col.tag == "AchieveRockJump" )
		{
			gameDb.setJumpFallingRockCound(gameDb.getJumpFallingRockCound()+1);
		}
	}
	
	
	/// <summary>
	/// With DashFlag set the obstacle is smashed: whichever of the two explode scripts its parents
	/// carry is enabled, and on level 2 the mission smash counter rises. Without DashFlag the
	/// contact is a hit.
	/// </summary>
	public void Rhino (Collider col) {
		if(DashFlag)
		{
			if (BgWorld.instance.currlevel == 2) {
				missions.instance.rhinoSmashCnt++;
			}
			ClickOrTapToExplode explode = col.GetComponentInParent<ClickOrTapToExplode>();
			
			if (explode != null) {
				explode.enabled = true;
			}
			ClickOrTapToExplode_Tree treeExplode = col.GetComponentInParent<ClickOrTapToExplode_Tree>();
			if (treeExplode != null) {
				treeExplode.enabled = true;
			}
		}
		else
		{
			HitObstacle();
		}
	}
	
	
	public void RhinoOnly (Collider col) { // Rhino Only 
	}
	/// <summary>
	/// Works like Rhino but looks in the children and requires a ClickOrTapToExplode_Tree there; if
	/// GetComponentInChildren returns null, the next line throws.
	/// </summary>
	public void TreeWallRhino (Collider col) {
		if(DashFlag)
		{
			if (BgWorld.instance.currlevel == 2) {
				missions.instance.rhinoSmashCnt++;
			}
			ClickOrTapToExplode_Tree treeExplode = col.GetComponentInChildren<ClickOrTapToExplode_Tree>();
			treeExplode.enabled = true;
		}
		else
		{
			HitObstacle();
		}
	}
	
	/// <summary>
	/// Enables the tree explosion with no DashFlag check; it has the same child requirement as
	/// TreeWallRhino.
	/// </summary>
	public void RhinoBlast (Collider col) {
		ClickOrTapToExplode_Tree treeExplode = col.GetComponentInChildren<ClickOrTapToExplode_Tree>();
		treeExplode.enabled = true;
	}
		
	/// <summary>
	/// An ageless player takes no damage. While timeSprint is above zero (head start, NutroPower,
	/// ShieldPower) a hit only shakes the camera. Otherwise the best distance is saved if the
	/// truncated current distance beats it, and a life is lost; when life reaches 0, UpdateAction
	/// leaves its loop. The hit sound plays in every case where sound is on.
	/// </summary>
	public void HitObstacle()
	{
		if (!GameAttribute.gameAttribute.ageless)
		{
			if(timeSprint <= 0){
				int prefdis = GameData.LoadDistance();
				if ((int)GameAttribute.gameAttribute.distance > prefdis) {
					GameData.SaveDistance((int)GameAttribute.gameAttribute.distance);
				}
				GameAttribute.gameAttribute.life--;
				GameAttribute.gameAttribute.ActiveShakeCamera();
				
				
			}else{
				GameAttribute.gameAttribute.ActiveShakeCamera();
			}
		}
		
		if(soundEnable == "true"){
			SoundManager.instance.PlayingSound("HitOBJ");
		}
		
	}
	
	
	public void HitCoin(Transform coin)
	{
		// During any power-up every coin is worth 6 and flies to the player; otherwise only a
		// RhinoFood coin is worth 4, added to both coin and dummyCoin, and flies to the basket.
		if (GameAttribute.gameAttribute.PowerUpActive) {
			initEffect(effectHit);		
			GameAttribute.gameAttribute.coin += 6;
			StartCoroutine(SendToHero(coin));
		}else
		if(coin.tag == "RhinoFood")
		{
			initEffect(effectHit);
			rhinoScoreAdd = 4;
			GameAttribute.gameAttribute.coin += rhinoScoreAdd;
			GameAttribute.gameAttribute.dummyCoin += rhinoScoreAdd;
			StartCoroutine("SendToBasket",coin);
		}
	}
	
	/// <summary>
	/// The effect is parented to the player and then moved 1.2 left, 3 up and 1.3 forward in the
	/// player's local space, so it follows the player.
	/// </summary>
	void initEffect(GameObject prefab)
	{
		print("initEffect");
		var go = (GameObject)Instantiate(prefab, transform.position, Quaternion.identity);
		go.transform.parent =transform;
		go.transform.localPosition = new Vector3(go.transform.localPosition.x - 1.2f, go.transform.localPosition.y + 3f, go.transform.localPosition.z +1.3f);
	}
	
	/// <summary>
	/// The coin shrinks to 0.1 and, each frame, covers 5·Δt of its remaining way to the basket. At
	/// 60 fps that is about 8 % per frame, so a gap of 10 units shrinks to 0.6 in about 33 frames.
	/// The stop test measures the distance to basketEffect, not to basket.
	/// </summary>
	public IEnumerator SendToBasket(Transform coin) 
	{
		bool isLoop = true;
		useAbsorb = true;
		coin.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
		if (soundEnable == "true") {
			SoundManager.instance.PlayingSound ("GetCoin");
		}
		while(isLoop)
		{
			coin.position = Vector3.Lerp(coin.position,basket.transform.position,5*Time.deltaTime);
			if(Vector3.Distance(coin.position,basketEfft.transform.position) < 0.6)
			{
				isLoop = false;
				
				var go = (GameObject)Instantiate(effectCoin, basketEfft.transform.position, Quaternion.identity);
				go.transform.parent =basketEfft.transform;
				go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, go.transform.localPosition.z);
				// useAbsorb is one flag for all flying coins: whichever flight starts last sets it
				// and whichever ends first clears it. HideObj only acts while it is clear.
				useAbsorb = false;
				coin.transform.localScale = new Vector3(0.2f,0.2f,0.2f);
					
			}
			yield return 0;
		}
		// The coin's Item is reset only after it has arrived.
		coin.transform.GetComponent<Item>().Reset();
		StopCoroutine("UseAbsorb");
		yield return 0;
	}
	
	/// <summary>
	/// Works like SendToBasket, but the target is the player's position read again each frame, the
	/// stop distance is 1.5, and the sound plays on arrival.
	/// </summary>
	public IEnumerator SendToHero(Transform coin) 
	{
		bool isLoop = true;
		useAbsorb = true;
		coin.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
		while(isLoop)
		{
			Vector3 heroPos = transform.position;
			
			coin.position = Vector3.Lerp(coin.position, heroPos, 5*Time.deltaTime);
			if(Vector3.Distance(coin.position, heroPos) < 1.5)
			{
				isLoop = false;
				if (soundEnable == "true") {
					SoundManager.instance.PlayingSound ("GetCoin");
				}
				var go = (GameObject)Instantiate(effectCoin, basketEfft.transform.position, Quaternion.identity);
				go.transform.parent =basketEfft.transform;
				go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, go.transform.localPosition.z);
				useAbsorb = false;
				coin.transform.localScale = new Vector3(0.2f,0.2f,0.2f);
					
			}
			yield return 0;
		}
		coin.transform.GetComponent<Item>().Reset();
		StopCoroutine("UseAbsorb");
		yield return 0;
	}
	
	/// <summary>
	/// When no flight is marked active, the coin is detached and parked at (-100, -100, -100).
	/// </summary>
	public void HideObj(Transform coin)
	{
		if(useAbsorb == false)
		{
			coin.transform.parent = null;
			coin.transform.localPosition = new Vector3(-100,-100,-100);
		}
	}
	
	
	/// <summary>
	/// Prepares either a fresh run or a revive. StopAllCoroutines ends UpdateAction, every power-up
	/// timer and any coin flights, and WaitStart at the end starts the loop again.
	/// </summary>
	public void Reset()
	{
		positionStand = Position.Middle; 
		finalStrip = false;
		jumpSecond = false;
		isRoll = false;
		isDoubleJump = false;
		isMultiply = false;
		
		
		// The lanes go back to the x axis with the middle at 0, matching moveStyle MOVING_STRAIGHT
		// set below.
		magnet.SetActive(false);
		posMiddleRef = 0;
		posLeftRef = -refOff;
		posRightRef = refOff;
		
		moveStyle = MOVING_STRAIGHT;
		preMoveStyle = moveStyle;
		firstTurnCol = false;
		turnCol = false;
		turnPathCnt = 0;
		positionStand = Position.Middle;
		
		
		ElephantAnim.SetBool("Dead",false);
		ElephantAnim.SetBool("Idle",false);
		
		
		// Zeroed timers mean HitObstacle no longer treats the player as sprinting, even before any
		// new head start below.
		boxCnt = 0;
		timeJump = 0;
		timeSlow = 0;
		timeMagnet = 0;
		timeMultiply = 0;
		timeSprint = 0;
		
		changeEpPos = false;
		startCameraFollow = false;
		
		StopAllCoroutines();
		controlPanel.SetActive(false);
		// The power-up coroutines just stopped cannot end their power-ups, so they end here: the
		// slow power-up, the shield and the dash are off and the speed is rebuilt from the steps
		// taken.
		slowSpeedActive = false;
		rhinoSlowPowerUp.SetActive(false);
		RhinoShield.SetActive(false);
		DashFlag = false;
		GameAttribute.gameAttribute.speed = GameAttribute.gameAttribute.starterSpeed + (GameController.instace.countAddSpeed + 1) * GameController.instace.speedAdd;
		
		// On a revive the player drops in at (0, 14, -5) and no power-up runs on. A fresh start
		// returns to posStart and rearms the intro start flags.
		if(!GameAttribute.gameAttribute.relifeEnabled)
		{
			timeSprint = 0;
			GameAttribute.gameAttribute.PowerUpActive = false;
			HeadStartActive = false;
			transform.position = GameController.instace.posStart;
			transform.eulerAngles = new Vector3(0,0,0);
			GameAttribute.gameAttribute.intro1Start = true;
			GameAttribute.gameAttribute.intro2Start = true;
		}
		else{
			GameAttribute.gameAttribute.PowerUpActive = false;
			transform.position = new Vector3(0,14,-5);
			transform.eulerAngles = new Vector3(0,0,0);
			if (BgWorld.instance.currlevel == 4) {
				missions.instance.updateReviveCnt();
			}		
			GameAttribute.gameAttribute.reviveClicked = true;
		}
		
		// The same head-start spending as in Start, without the level 21 and 11 local counters and
		// the level 4 coin-spent updates.
		if (GameControl.gc.megaheadstartCount > 0 && GameData.LoadTutorial().Equals("false"))
		{
			print("megaheadstartCount");
			ELEPHAND.SetActive(false);
			DashFlag = true;
			
			GameControl.gc.megaheadstartCount--;
			gameDb.setMegaheadstartBoost(GameControl.gc.megaheadstartCount);
			if (BgWorld.instance.currlevel == 2) {
				missions.instance.megaHeadStartUsed = true;
			}
			HeadStartActive = true;
			Sprint(16, 40);
			
		}
		else if (GameControl.gc.headstartCount > 0 && GameData.LoadTutorial().Equals("false"))
		{
			ELEPHAND.SetActive(false);
			DashFlag = true;
			GameControl.gc.headstartCount--;
			gameDb.setHeadstartBoost(GameControl.gc.headstartCount);
			HeadStartActive = true;
			Sprint(16, 30);
			
		}
		else
		{
			ELEPHAND.SetActive(true);
		}
		
		// Unlike Start, the loop restarts at once, without the 0.2 s delay.
		WaitStart();
	}
	
	
	public void saveLife()
	{
	}
	
	/// <summary>
	/// The coroutine is started by name, so StopCoroutine("UpdateAction") and StopAllCoroutines can
	/// end it.
	/// </summary>
	public void WaitStart()
	{
		StartCoroutine("UpdateAction");
		GameAttribute.gameAttribute.Pause(false);
	}
	
	/// <summary>
	/// One pass per frame through yield return 0. CurStand follows positionStand on every pass,
	/// even while paused. Movement happens only while unpaused, playing and with the world loaded,
	/// and the branches are tried in this order: intro 1, intro 2, finalStrip, free running (no
	/// turn), then one turn style by moveStyle.
	/// </summary>
	IEnumerator UpdateAction()
	{
		while(GameAttribute.gameAttribute.life > 0)
		{
			// Example: positionStand Left gives CurStand LEFTSTAND, which is 1.
			if( positionStand == Position.Middle )
			{
				GameAttribute.gameAttribute.CurStand  = MIDDLESTAND;
			}
			else if( positionStand == Position.Left )
			{
				GameAttribute.gameAttribute.CurStand  = LEFTSTAND;
			}
			else if( positionStand == Position.Right )
			{
				GameAttribute.gameAttribute.CurStand  = RIGHTSTAND;
			}
			
			if(!GameAttribute.gameAttribute.pause && GameAttribute.gameAttribute.isPlaying && GameWorld.instance.loadingComplete)
			{
				// intro 
				if (!GameAttribute.gameAttribute.intro1Complete) {
					// The setup pass sets turnPathCnt to 2, so only the curve for index 2 in
					// doIntro1 is played; when it ends the counter reaches 3 and intro 1
					// completes. The intro music starts from 0 s on the first play and from 1.5 s
					// later on.
					if (GameAttribute.gameAttribute.intro1Start) {
						GameAttribute.gameAttribute.intro1Start = false;
						doIntro1Init = true;
						doIntro1Done = false;
						turnPathCnt = 2;
						curMoveDist = 0;
						totMoveDist = 12.0f;
						if (GameAttribute.gameAttribute.introPathCount == 0) { //First time play
							SoundManager.instance.bgmSound.Stop();
							
							SoundManager.instance.grandIntro.Stop();
							SoundManager.instance.grandIntroPlaying = true;
							SoundManager.instance.grandIntro.time = 0;
							SoundManager.instance.grandIntro.Play();
							GameAttribute.gameAttribute.introPathCount = 1;
						} else {
							SoundManager.instance.bgmSound.Stop();
							SoundManager.instance.grandIntro.Stop();
							SoundManager.instance.grandIntroPlaying = true;
							SoundManager.instance.grandIntro.time = 1.5f; 
							SoundManager.instance.grandIntro.Play();
						}
					} else if (turnPathCnt < 3) {
						// doIntro1 runs every pass until it sets doIntro1Done; the counter then
						// moves on, and another curve starts in the same pass only while the index
						// stays below 3.
						if (!doIntro1Done) {
							doIntro1();
						}else {
							turnPathCnt += 1; 
							doIntro1Init = true;
							doIntro1Done = false;
							if (turnPathCnt < 3) {
								doIntro1();
							}
						}
					} else {
						GameAttribute.gameAttribute.intro1Complete = true;
						GameAttribute.gameAttribute.intro2Start = true;
					}
				} else if (!GameAttribute.gameAttribute.intro2Complete) {
					// Intro 2 has three steps by turnPathCnt: at 0 the rock blast and camera shake
					// run with the player standing still, at 1 the player runs until z passes -50,
					// and when the counter reaches 2 the intro is marked complete.
					if (GameAttribute.gameAttribute.intro2Start) {
						GameAttribute.gameAttribute.intro2Start = false;
						doIntro2Init = true;
						doIntro2Done = false;
						doIntro2Active = true;
						turnPathCnt = 0;
						startCameraFollow = false;
						tmcount = 0;
					} else if (turnPathCnt < 2) {
						if (!doIntro2Done) {
							doIntro2();
						}else {
							turnPathCnt += 1; 
							doIntro2Init = true;
							doIntro2Done = false;
						}
						// Moving only starts at step 1, and doIntro2Active adds 8 to the speed in
						// MoveForward until the step-2 pass clears it.
						if (turnPathCnt == 1) {
							CheckLaneStraight();
							MoveForward();
						} else if (turnPathCnt == 2) {
							CheckLaneStraight();
							MoveForward();
							GameAttribute.gameAttribute.intro2Complete = true;
							doIntro2Active = false;
						}
					}
				}
				
				else if(finalStrip)
				{
					// The final strip keeps the player running along x lanes with no input reading
					// and no turn handling.
					CheckLaneStraight();
					MoveForward();
				}
				else if(!turnCol)
				{
					// Only the enabled sources are read. Touch uses DirectionAngleInput and is
					// skipped while the button panel is shown; button flags become one direction
					// each and are cleared here.
					if (keyInput) KeyInput();
					if (touchInput && !butPanel.active) DirectionAngleInput();
					if (leftButClick) {
						leftButClick = false;
						directInput = DirectionInput.Left;
						activeInput = false;
					}
					if (rightButClick) {
						rightButClick = false;
						directInput = DirectionInput.Right;
						activeInput = false;
					}
					
					//forward 
					if (GameAttribute.gameAttribute.PowerUpActive && !slowSpeedActive)  {
						positionStand = Position.Middle;
					}
					
					// Each steady run direction has its own lane check, because the lanes lie
					// along x for MOVING_STRAIGHT and along z for MOVING_RIGHT and MOVING_LEFT.
					if( moveStyle == MOVING_STRAIGHT ) {
						CheckLaneStraight();
						MoveForward();
					}
					else if(moveStyle == MOVING_LEFT) {
						CheckLaneLeft();
						MoveForward();
					}
					else if(moveStyle == MOVING_RIGHT) {
						CheckLaneRight();
						MoveForward();
					}
				}
				else if(moveStyle == TURNING_RIGHT) { 
					if (curMoveDist < totMoveDist) {
						TurningRight();
					} else if(preMoveStyle == MOVING_STRAIGHT) { //straight to right
						// Running toward +x (yaw 90) the left hand points to +z, so the left lane
						// is middle + 2.8 and the right lane middle - 2.8.
						posMiddleRef = pointC.z;
						posLeftRef = pointC.z + refOff;
						posRightRef = pointC.z - refOff;
						positionStand = Position.Middle;
						tmpPos = transform.position;
						tmpPos.z = posMiddleRef;
						transform.position = tmpPos;
						tmpPos = transform.eulerAngles;
						tmpPos.y = 90.0f;
						transform.eulerAngles = tmpPos;
						tmpPos = CameraFollow.instace.transform.position;
						tmpPos.z = posMiddleRef;
						CameraFollow.instace.transform.position = tmpPos;
						tmpPos = CameraFollow.instace.transform.eulerAngles;
						tmpPos.y = 90.0f;
						CameraFollow.instace.transform.eulerAngles = tmpPos;
						resetInput();
						moveStyle = MOVING_RIGHT;
						CheckLaneRight();
						MoveForward();
						turnCol = false;
					}
					else if(preMoveStyle == MOVING_LEFT) { //left to right
						// After a right turn from a -x run the player faces +z again, so the lanes
						// return to x with left at middle - 2.8.
						posMiddleRef = pointC.x;
						posLeftRef = pointC.x - refOff;
						posRightRef = pointC.x + refOff;
						positionStand = Position.Middle;
						tmpPos = transform.position;
						tmpPos.x = posMiddleRef;
						transform.position = tmpPos;
						tmpPos = transform.eulerAngles;
						tmpPos.y = 0.0f;
						transform.eulerAngles = tmpPos;
						tmpPos = CameraFollow.instace.transform.position;
						tmpPos.x = posMiddleRef;
						CameraFollow.instace.transform.position = tmpPos;
						tmpPos = CameraFollow.instace.transform.eulerAngles;
						tmpPos.y = 0.0f;
						CameraFollow.instace.transform.eulerAngles = tmpPos;
						resetInput();
						moveStyle = MOVING_STRAIGHT;
						CheckLaneStraight();
						MoveForward();
						turnCol = false;
					}
				}
				else if(moveStyle == TURNING_LEFT) { 
					if (curMoveDist < totMoveDist) {
						TurningLeft();
					} else if(preMoveStyle == MOVING_STRAIGHT) { //straight to left
						// Running toward -x (yaw 270) the left hand points to -z, so the left lane
						// is middle - 2.8.
						posMiddleRef = pointC.z;
						posLeftRef = pointC.z - refOff;
						posRightRef = pointC.z + refOff;
						positionStand = Position.Middle;
						tmpPos = transform.position;
						tmpPos.z = posMiddleRef;
						transform.position = tmpPos;
						tmpPos = transform.eulerAngles;
						tmpPos.y = 270.0f;
						transform.eulerAngles = tmpPos;
						tmpPos = CameraFollow.instace.transform.position;
						tmpPos.z = posMiddleRef;
						CameraFollow.instace.transform.position = tmpPos;
						tmpPos = CameraFollow.instace.transform.eulerAngles;
						tmpPos.y = 270.0f;
						CameraFollow.instace.transform.eulerAngles = tmpPos;
						resetInput();
						moveStyle = MOVING_LEFT;
						CheckLaneLeft();
						MoveForward();
						turnCol = false;
					}
					else if(preMoveStyle == MOVING_RIGHT) { //right to left
						// After a left turn from a +x run the player faces +z, so the lanes lie
						// along x again.
						posMiddleRef = pointC.x;
						posLeftRef = pointC.x - refOff;
						posRightRef = pointC.x + refOff;
						positionStand = Position.Middle;
						tmpPos = transform.position;
						tmpPos.x = posMiddleRef;
						transform.position = tmpPos;
						tmpPos = transform.eulerAngles;
						tmpPos.y = 0.0f;
						transform.eulerAngles = tmpPos;
						tmpPos = CameraFollow.instace.transform.position;
						tmpPos.x = posMiddleRef;
						CameraFollow.instace.transform.position = tmpPos;
						tmpPos = CameraFollow.instace.transform.eulerAngles;
						tmpPos.y = 0.0f;
						CameraFollow.instace.transform.eulerAngles = tmpPos;
						resetInput();
						moveStyle = MOVING_STRAIGHT;
						CheckLaneStraight();
						MoveForward();
						turnCol = false;
					}
				}
				else if(moveStyle == FULL_RIGHT) { //full rt .. move like 3 x turnrt
					// Each segment end re-arms firstTurnCol and raises turnPathCnt, so the next
					// TurningRight call builds the curve for the next segment. After three
					// segments only the position is snapped; the rotation stays as the last curve
					// step left it, and the lanes are spaced 1.8 (refOff - 1) from the middle.
					if (turnPathCnt < 3) {
						if (curMoveDist < totMoveDist) {
							TurningRight();
						} else {
							curMoveDist = 0;
							totMoveDist = 9.0f;
							firstTurnCol = true;
							turnPathCnt += 1;
						}
					} else if(preMoveStyle == MOVING_STRAIGHT) {
						posMiddleRef = pointC.z;
						posLeftRef = pointC.z - (refOff - 1.0f);
						posRightRef = pointC.z + (refOff - 1.0f);
						positionStand = Position.Middle;
						tmpPos = transform.position;
						tmpPos.z = posMiddleRef;
						transform.position = tmpPos;
						turnCol = false;
						moveStyle = MOVING_LEFT;
						CheckLaneLeft();
						MoveForward();
					}
				}
				else if(moveStyle == FULL_LEFT) { //full lt .. 
					if (turnPathCnt < 3) {
						if (curMoveDist < totMoveDist) {
							TurningLeft();
						} else {
							curMoveDist = 0;
							totMoveDist = 9.0f;
							firstTurnCol = true;
							turnPathCnt += 1;
						}
					} else if(preMoveStyle == MOVING_STRAIGHT) {
						// A full left ends running toward +x with the full 2.8 spacing, left lane
						// at middle + 2.8.
						posMiddleRef = pointC.z;
						posLeftRef = pointC.z + refOff;
						posRightRef = pointC.z - refOff;
						positionStand = Position.Middle;
						tmpPos = transform.position;
						tmpPos.z = posMiddleRef;
						transform.position = tmpPos;
						turnCol = false;
						moveStyle = MOVING_RIGHT;
						CheckLaneRight();
						MoveForward();
					}
				}
				else if(moveStyle == STURNING_LEFT) { //s turn left
					if (curMoveDist < totMoveDist) {
						TurningLeft();
					} else {
						// The segment counter rises at each curve end, and the next segment starts
						// in the same pass. Example: YRt has maxTurnPathCnt 1, so the first end
						// gives 1, which is not below 1, and the lanes are rebuilt at once.
						turnPathCnt ++;
						if (turnPathCnt < maxTurnPathCnt) {
							curMoveDist = 0;
							totMoveDist = 9.0f;
							firstTurnCol = true;
							TurningLeft();
						} else if(preMoveStyle == MOVING_STRAIGHT) { //s left to straight
							posMiddleRef = pointC.x;
							posLeftRef = pointC.x - refOff;
							posRightRef = pointC.x + refOff;
							positionStand = Position.Middle;
							tmpPos = transform.position;
							tmpPos.x = posMiddleRef;
							transform.position = tmpPos;
							tmpPos = transform.eulerAngles;
							tmpPos.y = 0.0f;
							transform.eulerAngles = tmpPos;
							tmpPos = CameraFollow.instace.transform.position;
							tmpPos.x = posMiddleRef;
							CameraFollow.instace.transform.position = tmpPos;
							tmpPos = CameraFollow.instace.transform.eulerAngles;
							tmpPos.y = 0.0f;
							CameraFollow.instace.transform.eulerAngles = tmpPos;
							resetInput();
							moveStyle = MOVING_STRAIGHT;
							CheckLaneStraight();
							MoveForward();
							turnCol = false;
						}
					}
				}
				else if(moveStyle == STURNING_RIGHT) {
					if (curMoveDist < totMoveDist) {
						TurningRight();
					} else {
						turnPathCnt ++;
						if (turnPathCnt < maxTurnPathCnt) {
							curMoveDist = 0;
							totMoveDist = 9.0f;
							firstTurnCol = true;
							TurningRight();
						} else if(preMoveStyle == MOVING_STRAIGHT) { //s right to straight
							// The three-segment YLngRtHalf curve ends heading toward -x, so it
							// finishes as MOVING_LEFT; the other S-right types end heading +z and
							// finish as MOVING_STRAIGHT.
							if(turnType == TurnType.YLngRtHalf) {
								print("SR to LT");
								posMiddleRef = pointC.z;
								posLeftRef = pointC.z - refOff;
								posRightRef = pointC.z + refOff;
								positionStand = Position.Middle;
								tmpPos = transform.position;
								tmpPos.z = posMiddleRef;
								transform.position = tmpPos;
								tmpPos = transform.eulerAngles;
								tmpPos.y = 270.0f;
								transform.eulerAngles = tmpPos;
								tmpPos = CameraFollow.instace.transform.position;
								tmpPos.z = posMiddleRef;
								CameraFollow.instace.transform.position = tmpPos;
								tmpPos = CameraFollow.instace.transform.eulerAngles;
								tmpPos.y = 270.0f;
								CameraFollow.instace.transform.eulerAngles = tmpPos;
								resetInput();
								moveStyle = MOVING_LEFT;
								CheckLaneLeft();
								MoveForward();
								turnCol = false;
								print("posLeftRef="+posLeftRef+", posMiddleRef="+posMiddleRef+", posRightRef="+posRightRef);
							} else {
								print("SR to ST");
								posMiddleRef = pointC.x;
								posLeftRef = pointC.x - refOff;
								posRightRef = pointC.x + refOff;
								positionStand = Position.Middle;
								tmpPos = transform.position;
								tmpPos.x = posMiddleRef;
								transform.position = tmpPos;
								tmpPos = transform.eulerAngles;
								tmpPos.y = 0.0f;
								transform.eulerAngles = tmpPos;
								tmpPos = CameraFollow.instace.transform.position;
								tmpPos.x = posMiddleRef;
								CameraFollow.instace.transform.position = tmpPos;
								tmpPos = CameraFollow.instace.transform.eulerAngles;
								tmpPos.y = 0.0f;
								CameraFollow.instace.transform.eulerAngles = tmpPos;
								resetInput();
								moveStyle = MOVING_STRAIGHT;
								CheckLaneStraight();
								MoveForward();
								turnCol = false;
								print("posLeftRef="+posLeftRef+", posMiddleRef="+posMiddleRef+", posRightRef="+posRightRef);
							}
						}
					}
				}
			}
			// Yielding 0 waits one frame, so every branch above runs at most once per frame.
			yield return 0;
		}
		// MoveBack starts pulling the player back 2 units while the end sequence continues.
		// Without bridgeFallingBloodAnim, the death animation and blood play and GameOver follows
		// 2 s later; with it, the level-end or game-over panel is enabled at once and the flag is
		// cleared.
		StartCoroutine("MoveBack");
		if(!bridgeFallingBloodAnim )
		{
			Dead();
			yield return new WaitForSeconds(2);
			GameControl.gc.GameOver();
		}
		else
		{
			if ( missions.instance.levelEndActivate == true)
			{
				missions.instance.levelEndActivate = false;
				GameControl.gc.EnableLevelEnd();
			}
			else
				GameControl.gc.EnableGameOver();
			bridgeFallingBloodAnim = false;
		}
	}
	
	/// <summary>
	/// Moves the camera, not the player, along one quadratic Bézier curve per call sequence; the
	/// camera keeps looking at the player.
	/// </summary>
	void doIntro1() {
		// The first call after doIntro1Init picks p0, fp and p2 for the current turnPathCnt; an
		// index above 3 keeps the previous points.
		if (doIntro1Init) {
			if (turnPathCnt == 0) {
				p0 = new Vector3(43, 43, -10);
				fp = new Vector3(30, 35, -30);
				p2 = new Vector3(10, 15, -60);
			} else if (turnPathCnt == 1) {
				p0 = new Vector3(10, 15, -60);
				fp = new Vector3(7.5f, 15, -75);
				p2 = new Vector3(0, 15.0f, -100);
			} else if (turnPathCnt == 2) {
				p0 = new Vector3(0, 15.0f, -71);
				fp = new Vector3(-4.0f, 15, -73);
				p2 = new Vector3(-9, 15, -75);
			} else if (turnPathCnt == 3) {
				p0 = new Vector3(-9, 15, -90);
				fp = new Vector3(-5, 15, -90);
				p2 = new Vector3(0, 15, -90);
			}
			doIntro1Init = false;
			// p1 is chosen so that the curve passes through fp at t = 0.5: B(0.5) = p0/4 + p1/2 +
			// p2/4 = fp gives p1 = 2·fp - p0/2 - p2/2. For index 2 on x: 2·(-4) - 0 - (-9)/2 =
			// -3.5, and B(0.5).x = -1.75 - 2.25 = -4.
			p1.x = 2 * fp.x - p0.x/2 - p2.x/2;
			p1.y = 2 * fp.y - p0.y/2 - p2.y/2;
			p1.z = 2 * fp.z - p0.z/2 - p2.z/2;
			// The length is estimated as twice the distance from p0 to fp; for index 2, fp - p0 =
			// (-4, 0, -2), so about 2 × 4.47 = 8.94.
			float total = 2 * (fp - p0).magnitude;
			pointC = turnTransPos + p2;
			pointC.y = turnTransPos.y;
			curMoveDist = 0;
			totMoveDist = total;

			CameraFollow.instace.transform.position = p0;
			CameraFollow.instace.transform.LookAt(transform.position); 
			speedMove = 20;
			// If the intro rock has already been destroyed, a new one is made and the blast and
			// dust state are rearmed, so intro 2 can explode it again.
			if (RockBlastIntro == null) {
				RockBlastIntro = (GameObject)Instantiate(rockBlastObj, posRockBlast, Quaternion.identity);
				RockBlastIntro.name = "Rock4A";
				RockBlastIntro.transform.eulerAngles = angRockBlast;
				dustStorm.SetActive(false);	
				RockBlastDone = false;
			}
			
			
			posCamera = CameraFollow.instace.transform.position;
			// Records on which side of p2 the camera starts on each axis, so cvrtPos below is the
			// remaining distance, positive until the camera passes p2 on that axis.
			if(posCamera.x >= p2.x) xdir = true;
			else xdir = false;
			if(posCamera.y >= p2.y) ydir = true;
			else ydir = false;
			if(posCamera.z >= p2.z) zdir = true;
			else zdir = false;
		}
		// The curve is evaluated at this step and one step ahead; the difference is the move for
		// this frame and its direction gives the camera's rotation.
		curMoveDist += speedMove*Time.deltaTime;
		float t = curMoveDist / totMoveDist;
		Vector3 pos = CalculateBezierPoint(p0, p1, p2, t);
		futMoveDist = curMoveDist + speedMove*Time.deltaTime;
		float ft = futMoveDist / totMoveDist;
		Vector3 futPos = CalculateBezierPoint(p0, p1, p2, ft);
		turnDelta = futPos - pos;
		turnDir = turnDelta.normalized;
		Quaternion turnRot = Quaternion.LookRotation(turnDir);
		// moveDir is cleared first, so it holds only this frame's curve step.
		moveDir.z = 0;
		moveDir.y = 0;
		moveDir.x = 0;
		moveDir += turnDelta;
		
		posCamera = CameraFollow.instace.transform.position;

		Vector3 cvrtPos;
		if(xdir) cvrtPos.x = posCamera.x - p2.x;
		else cvrtPos.x = p2.x - posCamera.x;
		if(ydir) cvrtPos.y = posCamera.y - p2.y;
		else cvrtPos.y = p2.y - posCamera.y;
		if(zdir) cvrtPos.z = posCamera.z - p2.z;
		else cvrtPos.z = p2.z - posCamera.z;
		// An axis that has reached or passed p2 is pinned to p2; any other axis moves by the
		// fraction speedMove·Δt (clamped to 1 by Mathf.Lerp) of the step.
		if(cvrtPos.x <= 0) {
			posCamera.x = p2.x;
		} else {
			posCamera.x = Mathf.Lerp(posCamera.x, posCamera.x + moveDir.x, speedMove * Time.deltaTime);
		}
		if(cvrtPos.y <= 0) {
			posCamera.y = p2.y;
		} else {
			posCamera.y = Mathf.Lerp(posCamera.y, posCamera.y + moveDir.y, speedMove * Time.deltaTime);
		}
		if(cvrtPos.z <= 0) {
			posCamera.z = p2.z;
		} else {
			posCamera.z = Mathf.Lerp(posCamera.z, posCamera.z + moveDir.z, speedMove * Time.deltaTime);
		}
		
		// The step ends once the camera is within 1 of p2 on x and y and within 0.2 on z.
		if(cvrtPos.x < 1 && cvrtPos.y < 1 && cvrtPos.z < 0.2f) {
			doIntro1Done = true;
		}
		CameraFollow.instace.transform.position = posCamera;
		CameraFollow.instace.transform.rotation = turnRot;
		CameraFollow.instace.transform.LookAt(transform.position); 
	}
	
	/// <summary>
	/// Runs the two active steps of intro 2; UpdateAction moves turnPathCnt on when doIntro2Done is
	/// set.
	/// </summary>
	void doIntro2() {
		Vector3 cPos;
		bool checkRockBlast = false;
		// The rock blast fires once per intro, guarded by RockBlastDone; the blast sound and
		// stopping the intro music depend on the sound setting.
		if (doIntro2Init && turnPathCnt == 0) {
			checkRockBlast = true;
			if (RockBlastDone == false) {
				RockBlastDone = true;
				if (SoundManager.instance.soundEnable == "true") {
					SoundManager.instance.grandIntro.Stop();
					SoundManager.instance.grandIntroPlaying = false;
					SoundManager.instance.PlayingSound("rockBlast");
				}
				
				dustStorm.SetActive(true);
				RockBlastIntro.GetComponent<ClickOrTapToExplode>().enabled = true;
			}
		}
		
		
		
		// The camera shakes by resetting x to posCamera.x, left from intro 1, plus a random -0.5
		// to 0.5 each frame.
		if(turnPathCnt == 0 && checkRockBlast ==true){
			cPos = CameraFollow.instace.transform.position;
			cPos.x = posCamera.x + UnityEngine.Random.Range(-0.5f, 0.5f);
			CameraFollow.instace.transform.position = cPos;
			CameraFollow.instace.transform.LookAt(transform.position);
			
			// tmcount sums smoothed frame times, so the shake lasts about 0.75 s before camera
			// follow starts, mission status is checked and the background music takes over.
			tmcount += 1.0f * Time.smoothDeltaTime;
			if(tmcount > 0.75f){
				doIntro2Done = true;
				startCameraFollow = true;
				if(missions.instance != null) {
					missions.instance.checkMissionStatus(true);	
				}
				
				//bgm change
				SoundManager.instance.grandIntro.Stop();
				SoundManager.instance.bgmSound.Play();
			}
		}else if(turnPathCnt == 1){
			// Step 1 ends when the running player passes z = -50, and the dust storm is hidden.
			cPos = transform.position;
			if(cPos.z > -50) {
				doIntro2Done = true;
				dustStorm.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Moves the player along one right-turn curve. The first call builds the curve from points
	/// chosen by preMoveStyle, turnType and, for multi-segment types, turnPathCnt; a combination
	/// with no case keeps the previous points. Later calls each advance by one frame.
	/// </summary>
	void TurningRight() {
		if (firstTurnCol) {
			p1 = new Vector3(0,0,0);
			poff = new Vector3(0,0,0);
			// All points are offsets from turnTransPos. poff moves pointC, the end point used to
			// rebuild the lanes. Example for RtTurn from a straight run: pointC = wall + (0, 0,
			// -3) + (3, 0, 3) = wall + (3, 0, 0), so the new middle lane lies at the wall's z.
			if(preMoveStyle == MOVING_STRAIGHT) {
				if(turnType == TurnType.RtTurn || turnType == TurnType.LtRtTurn) {
					p0 = new Vector3(0,0,0);
					fp = new Vector3(1,0,2);
					p2 = new Vector3(3,0,3);
					poff.z = -3;
				} else if(turnType == TurnType.RtLngTurn || turnType == TurnType.LtRtLngTurn) {
					p0 = new Vector3(0,0,0);
					fp = new Vector3(2.75f,0,8.25f);
					p2 = new Vector3(11,0,11);
					if(turnType == TurnType.RtLngTurn) poff.z = -8;
					else poff.z = -9;
				} else if(turnType == TurnType.FullRtTurn) {
					if(turnPathCnt == 0) {
						p0 = new Vector3(0,0,0);
						fp = new Vector3(2,0,5);
						p2 = new Vector3(7,0,7);
					} else if(turnPathCnt == 1) {
						p0 = new Vector3(7,0,7);
						fp = new Vector3(12,0,5);
						p2 = new Vector3(14,0,0);
					} else if(turnPathCnt == 2) {
						p0 = new Vector3(14,0,0);
						fp = new Vector3(12,0,-5);
						p2 = new Vector3(7,0,-7);
					}
					poff.z = 7;
				} else if(turnType == TurnType.YRt) {
					p0 = new Vector3(0,0,0);
					fp = new Vector3(4.7f,0,5);
					p2 = new Vector3(6.2f,0,10);
					poff.x = 1.8f;
					print("YRt");
				} else if(turnType == TurnType.SRt) {
					if(turnPathCnt == 0) {
						p0 = new Vector3(0,0,0);
						fp = new Vector3(1,0,1.8f);
						p2 = new Vector3(4,0,4);
					} else if(turnPathCnt == 1) {
						p0 = new Vector3(4,0,4);
						fp = new Vector3(7,0,6);
						p2 = new Vector3(8,0,8);
					}
				} else if(turnType == TurnType.YLngLtRt) {
					if(turnPathCnt == 0) {
						p0 = new Vector3(0,0,0);
						fp = new Vector3(2.75f,0,8.25f);
						p2 = new Vector3(11,0,11);
					} else {
						p0 = new Vector3(11,0,11);
						fp = new Vector3(19.25f - yLngTurnOff,0,13.75f);
						p2 = new Vector3(22 - yLngTurnOff,0,22);
					}
					// The long Y curves move their later points by yLngTurnOff, so a player who
					// entered from a side lane ends in line with the middle lane.
					poff.x = yLngTurnOff;
					print("YLngLtRt");
				} else if(turnType == TurnType.YLngRtFull) {
					if(turnPathCnt == 0) {
						p0 = new Vector3(0,0,0);
						fp = new Vector3(2.75f,0,8.25f);
						p2 = new Vector3(11,0,11);
					} else if(turnPathCnt == 1) {
						p0 = new Vector3(11,0,11);
						fp = new Vector3(19.25f + yLngTurnOff,0,13.75f);
						p2 = new Vector3(22 + yLngTurnOff,0,22);
					} else if(turnPathCnt == 2) {
						p0 = new Vector3(22 + yLngTurnOff,0,22);
						fp = new Vector3(19.25f + yLngTurnOff,0,30.25f);
						p2 = new Vector3(11 + yLngTurnOff,0,33);
					} else {
						p0 = new Vector3(11 + yLngTurnOff,0,33);
						fp = new Vector3(2.75f + yLngTurnOff,0,35.75f);
						p2 = new Vector3(0 + yLngTurnOff,0,44);
					}
					poff.x = -yLngTurnOff;
					print("YLngLtRt Path=" + turnPathCnt);
				} else if(turnType == TurnType.YLngRtHalf) {
					if(turnPathCnt == 0) {
						p0 = new Vector3(0,0,0);
						fp = new Vector3(2.75f,0,8.25f);
						p2 = new Vector3(11,0,11);
					} else if(turnPathCnt == 1) {
						p0 = new Vector3(11,0,11);
						fp = new Vector3(19.25f + yLngTurnOff,0,13.75f);
						p2 = new Vector3(22 + yLngTurnOff,0,22);
					} else if(turnPathCnt == 2) {
						p0 = new Vector3(22 + yLngTurnOff,0,22);
						fp = new Vector3(19.25f + yLngTurnOff,0,30.25f);
						p2 = new Vector3(11 + yLngTurnOff,0,33);
					}
					poff.z = -8;
					print("YLngLtRt Path=" + turnPathCnt);
				} else if(turnType == TurnType.SLtRt) {
					if(turnPathCnt == 0) {
						p0 = new Vector3(1.8f,0,0);
						fp = new Vector3(2.5f,0,2.5f);
						p2 = new Vector3(4,0,4);
					} else if(turnPathCnt == 1) {
						p0 = new Vector3(4,0,4);
						fp = new Vector3(7,0,6);
						p2 = new Vector3(8,0,8);
					}
				}
			} else if(preMoveStyle == MOVING_LEFT) {
				if(turnType == TurnType.RtTurn || turnType == TurnType.LtRtTurn) {
					p0 = new Vector3(0,0,0);
					fp = new Vector3(-2,0,1);
					p2 = new Vector3(-3,0,3);
					poff.x = 3;
				} else if(turnType == TurnType.RtLngTurn || turnType == TurnType.LtRtLngTurn) {
					p0 = new Vector3(0,0,0);
					fp = new Vector3(-8.25f,0,2.75f);
					p2 = new Vector3(-11,0,11);
					poff.x = 8;
				}
			}
			firstTurnCol = false;
			// This is the same through-point rule as in doIntro1, kept flat with y = 0. For
			// RtTurn: p1 = (2 - 1.5, 0, 4 - 1.5) = (0.5, 0, 2.5).
			p1.x = 2 * fp.x - p0.x/2 - p2.x/2;
			p1.y = 0;
			p1.z = 2 * fp.z - p0.z/2 - p2.z/2;
			// Estimated length: for RtTurn, 2·|(1, 0, 2)| ≈ 4.47; at speed 10 and 60 fps a step is
			// about 0.167, so the turn takes about 27 frames.
			float total = 2 * (fp - p0).magnitude;
			pointC = turnTransPos + poff + p2;
			pointC.y = turnTransPos.y;
			// The SLtRt curve starts 1.8 to the side, so its end point moves back by one lane.
			if(turnType == TurnType.SLtRt) pointC.x -= refOff;
			curMoveDist = 0;
			totMoveDist = total;
		}
		// The curve is evaluated now and one step ahead. On the last step t may go a little past
		// 1, because UpdateAction tests curMoveDist before this advance.
		curMoveDist += speedMove*Time.deltaTime;
		float t = curMoveDist / totMoveDist;
		Vector3 pos = CalculateBezierPoint(p0, p1, p2, t);
		futMoveDist = curMoveDist + speedMove*Time.deltaTime;
		float ft = futMoveDist / totMoveDist;
		Vector3 futPos = CalculateBezierPoint(p0, p1, p2, ft);
		turnDelta = futPos - pos;
		turnDir = turnDelta.normalized;
		// Only the flat part of the step is used for facing and movement; vertical motion comes
		// from the gravity built up in moveDir.y.
		turnDir.y = 0;
		turnDelta.y = 0;
		Quaternion turnRot = Quaternion.LookRotation(turnDir);
		// x and z are cleared so moveDir holds just this step. y is kept, so gravity keeps
		// building during the turn.
		moveDir.z = 0;
		moveDir.x = 0;
		moveDir += turnDelta;
		moveDir.y -= gravity * Time.deltaTime;
		transform.rotation = turnRot;
		// turnDelta is already a distance per frame, so Move is called without multiplying by
		// Time.deltaTime.
		characterController.Move(moveDir);
		characterController.transform.LookAt(transform.position);
	}
	
	/// <summary>
	/// Mirror of TurningRight for left curves; here the rotation is set before Move rather than
	/// after.
	/// </summary>
	void TurningLeft() {
		if (firstTurnCol) {
			p1 = new Vector3(0,0,0);
			poff = new Vector3(0,0,0);
			if(preMoveStyle == MOVING_STRAIGHT) {
				if(turnType == TurnType.LtTurn || turnType == TurnType.LtRtTurn) {
					p0 = new Vector3(0,0,0);
					fp = new Vector3(-1,0,2);
					p2 = new Vector3(-3,0,3);
					poff.z = -3;
				} else if(turnType == TurnType.LtLngTurn || turnType == TurnType.LtRtLngTurn) {
					p0 = new Vector3(0,0,0);
					fp = new Vector3(-2.75f,0,8.25f);
					p2 = new Vector3(-11,0,11);
					// The long left curve moves the end point back 11 on z for LtLngTurn and 9 for
					// LtRtLngTurn.
					if(turnType == TurnType.LtLngTurn) poff.z = -11;
					else poff.z = -9;
				} else if(turnType == TurnType.FullLtTurn) {
					if(turnPathCnt == 0) {
						p0 = new Vector3(0,0,0);
						fp = new Vector3(-2,0,5);
						p2 = new Vector3(-7,0,7);
					} else if(turnPathCnt == 1) {
						p0 = new Vector3(-7,0,7);
						fp = new Vector3(-12,0,5);
						p2 = new Vector3(-14,0,0);
					} else if(turnPathCnt == 2) {
						p0 = new Vector3(-14,0,0);
						fp = new Vector3(-12,0,-5);
						p2 = new Vector3(-7,0,-7);
					}
					poff.z = 7;
				} else if(turnType == TurnType.YLngLtRt) {
					if(turnPathCnt == 0) {
						p0 = new Vector3(0,0,0);
						fp = new Vector3(-2.75f,0,8.25f);
						p2 = new Vector3(-11,0,11);
					} else {
						p0 = new Vector3(-11,0,11);
						fp = new Vector3(-19.25f + yLngTurnOff,0,13.75f);
						p2 = new Vector3(-22 + yLngTurnOff,0,22);
					}
					poff.x = -yLngTurnOff;
				} else if(turnType == TurnType.YLt) {
					if(turnPathCnt == 0) {
						p0 = new Vector3(0,0,0);
						fp = new Vector3(-3.125f,0,5);
						p2 = new Vector3(-6.25f,0,10);
					} else {
						p0 = new Vector3(-6.25f,0,10);
						fp = new Vector3(-6.25f,0,11);
						p2 = new Vector3(-6.25f,0,12);
					}
					// The YLt curve moves its end point one lane to the left.
					poff.x = -refOff;
					print("YLt");
				} else if(turnType == TurnType.SLt) {
					if(turnPathCnt == 0) {
						p0 = new Vector3(0,0,0);
						fp = new Vector3(-1,0,1.8f);
						p2 = new Vector3(-4,0,4);
					} else if(turnPathCnt == 1) {
						p0 = new Vector3(-4,0,4);
						fp = new Vector3(-7,0,6);
						p2 = new Vector3(-8,0,8);
					}
				} else if(turnType == TurnType.SLtRt) {
					if(turnPathCnt == 0) {
						p0 = new Vector3(-1.8f,0,0);
						fp = new Vector3(-2.5f,0,2.5f);
						p2 = new Vector3(-4,0,4);
					} else if(turnPathCnt == 1) {
						p0 = new Vector3(-4,0,4);
						fp = new Vector3(-7,0,6);
						p2 = new Vector3(-8,0,8);
					}
				}
			} else if(preMoveStyle == MOVING_RIGHT) {
				if(turnType == TurnType.LtTurn || turnType == TurnType.LtRtTurn) {
					p0 = new Vector3(0,0,0);
					fp = new Vector3(2,0,1);
					p2 = new Vector3(3,0,3);
					poff.x = -3;
				} else if(turnType == TurnType.LtLngTurn || turnType == TurnType.LtRtLngTurn) {
					p0 = new Vector3(0,0,0);
					fp = new Vector3(8.25f,0,2.75f);
					p2 = new Vector3(11,0,11);
					if(turnType == TurnType.LtLngTurn) poff.x = -11;
					else poff.x = -8;
				}
			}
			firstTurnCol = false;
			p1.x = 2 * fp.x - p0.x/2 - p2.x/2;
			p1.y = 0;
			p1.z = 2 * fp.z - p0.z/2 - p2.z/2;
			float total = 2 * (fp - p0).magnitude;
			// Example for LtTurn from a straight run: p1 = (-0.5, 0, 2.5) and pointC = wall + (0,
			// 0, -3) + (-3, 0, 3) = wall + (-3, 0, 0).
			pointC = turnTransPos + poff + p2;
			pointC.y = turnTransPos.y;
			if(turnType == TurnType.SLtRt) pointC.x += refOff;
			curMoveDist = 0;
			totMoveDist = total;
		}
		curMoveDist += speedMove*Time.deltaTime;
		float t = curMoveDist / totMoveDist;
		Vector3 pos = CalculateBezierPoint(p0, p1, p2, t);
		futMoveDist = curMoveDist + speedMove*Time.deltaTime;
		float ft = futMoveDist / totMoveDist;
		Vector3 futPos = CalculateBezierPoint(p0, p1, p2, ft);
		turnDelta = futPos - pos;
		turnDir = turnDelta.normalized;
		turnDir.y = 0;
		turnDelta.y = 0;
		Quaternion turnRot = Quaternion.LookRotation(turnDir);
		transform.rotation = turnRot;
		moveDir.z = 0;
		moveDir.x = 0;
		moveDir += turnDelta;
		moveDir.y -= gravity * Time.deltaTime;
		characterController.Move(moveDir);
		characterController.transform.LookAt(transform.position);
	}
	
	/// <summary>
	/// Quadratic Bézier: (1-t)²·p0 + 2t(1-t)·p1 + t²·p2. t = 0 gives p0, t = 1 gives p2 and t = 0.5
	/// gives p0/4 + p1/2 + p2/4; values outside 0..1 extend the curve.
	/// </summary>
	public Vector3 CalculateBezierPoint(Vector3 p0, Vector3 p1, Vector3 p2, float t) {
		float u = 1 - t;
		return u*u*p0 + 2*t*u*p1 + t*t*p2;
	}
	
	/// <summary>
	/// Pulls the player 2 units back against the run direction, covering 5·Δt of the remaining gap
	/// each frame and stopping within 0.05 of the target. In a turning style no branch matches and
	/// it ends at once.
	/// </summary>
	IEnumerator MoveBack()
	{
		float dist = 2f;
		if(moveStyle == MOVING_STRAIGHT) {
			float targetZ = transform.position.z - dist;
			bool complete = false;
			while(!complete)
			{
				transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, targetZ), 5 * Time.deltaTime);
				if(transform.position.z-targetZ < 0.05f)
				{
					complete = true;
				}
				yield return 0;
			}
		} else if(moveStyle == MOVING_RIGHT) {
			float targetX = transform.position.x - dist;
			bool complete = false;
			while(!complete)
			{
				transform.position = Vector3.Lerp(transform.position, new Vector3(targetX, transform.position.y, transform.position.z), 5 * Time.deltaTime);
				if(transform.position.x-targetX < 0.05f)
				{
					complete = true;
				}
				yield return 0;
			}
		} else if(moveStyle == MOVING_LEFT) {
			float targetX = transform.position.x + dist;
			bool complete = false;
			while(!complete)
			{
				transform.position = Vector3.Lerp(transform.position, new Vector3(targetX, transform.position.y, transform.position.z), 5 * Time.deltaTime);
				if(transform.position.x-targetX > -0.05f)
				{
					complete = true;
				}
				yield return 0;
			}
		}
		yield return 0;
	}
	
	void MoveForward()
	{
		// Speed comes from GameAttribute on every call, 8 higher during intro 2, and is also the
		// speed the turn curves use later.
		speedMove = doIntro2Active ? GameAttribute.gameAttribute.speed + 8 : GameAttribute.gameAttribute.speed;
		// On the ground the accumulated velocity is cleared, so gravity does not build up while
		// grounded; an Up command there starts a Dash. In the air, Down forces a fast fall.
		if(characterController.isGrounded)
		{
			moveDir = Vector3.zero;
			if(directInput == DirectionInput.Up )
			   Dash();
		}
		else
		{	if(directInput == DirectionInput.Down)
				QuickGround();
			
			// A second jump in the air needs jumpSecond set and clears it.
			if(directInput == DirectionInput.Up && jumpSecond )
			{
				JumpSeccond();
				jumpSecond = false;
			}
		}
		
		// The forward part is set along the run axis, gravity is subtracted per second, and the
		// side-hit check for that axis follows.
		if( moveStyle == MOVING_STRAIGHT ) {
			moveDir.z = 0;
			moveDir += Vector3.forward * speedMove;
			moveDir.y -= gravity * Time.deltaTime;
			
			CheckSideCollisionStraight();
		}
		else if(moveStyle == MOVING_RIGHT) {
			moveDir.x = 0;
			moveDir += Vector3.right * speedMove;
			moveDir.z = 0;
			moveDir.y -= gravity * Time.deltaTime;
			
			CheckSideCollisionRight();
		}
		else if(moveStyle == MOVING_LEFT) {
			moveDir.x = 0;
			moveDir += Vector3.left * speedMove;
			moveDir.z = 0;
			moveDir.y -= gravity * Time.deltaTime;
			
			CheckSideCollisionLeft();
		}
		
		// direction is the sideways lane-change velocity set by the CheckLane methods. Example:
		// speed 10 at 60 fps moves the player about 0.167 units forward per frame.
		characterController.Move((moveDir + direction) * Time.deltaTime);
	}
	
	/// <summary>
	/// Reacts to a side hit in the last Move. The flags are compared for equality with Sides or
	/// Sides|Below only, so a hit that also reports Above is not counted. A player heading for a
	/// side lane is sent back to the middle if that lane has not been reached; a middle-lane player
	/// is pushed to the side it drifted to.
	/// </summary>
	void CheckSideCollisionStraight() {
		if( positionStand == Position.Right)
		{
			if( characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides )
			{
				if(transform.position.x < posRightRef && !checkSideCollision)
				{
					CameraFollow.instace.ActiveShake();
					positionStand = Position.Middle;
					checkSideCollision = true;
				}
			}
		}
		
		if( positionStand == Position.Left)
		{
			if( characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides )
			{
				if(transform.position.x > posLeftRef && !checkSideCollision)
				{
					CameraFollow.instace.ActiveShake();
					positionStand = Position.Middle;
					checkSideCollision = true;
				}
			}
		}
		
		if( positionStand == Position.Middle)
		{
			if( characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides )
			{
				if(transform.position.x < posMiddleRef && !checkSideCollision)
				{
					CameraFollow.instace.ActiveShake();
					positionStand = Position.Left;
					checkSideCollision = true;
				}
				else if(transform.position.x > posMiddleRef  && !checkSideCollision)
				{
					CameraFollow.instace.ActiveShake();
					positionStand = Position.Right;
					checkSideCollision = true;
				}
			}
		}
		
		// checkSideCollision blocks further bounces and, in KeyInput and DirectionAngleInput, new
		// input, until one second of calls has passed. The timer only advances while this method
		// runs, and a CheckLane method clears the flag early once a lane center is reached.
		if(checkSideCollision)
		{
			countDeleyInput += Time.deltaTime;
			if(countDeleyInput >= 1)
			{
				checkSideCollision = false;
				countDeleyInput= 0;
			}
		}
	}
	
	/// <summary>
	/// The same rules for a run toward +x, with lanes along z and the left lane at larger z; the
	/// 0.05 margin keeps a player sitting on a lane center from counting as short of it.
	/// </summary>
	void CheckSideCollisionRight() {
		if( positionStand == Position.Right)
		{
			if( characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides )
			{
				if(transform.position.z > posRightRef + 0.05f && !checkSideCollision)
				{
					CameraFollow.instace.ActiveShake();
					positionStand = Position.Middle;
					checkSideCollision = true;
				}
			}
		}
		
		if( positionStand == Position.Left)
		{
			if( characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides )
			{
				if(transform.position.z < posLeftRef - 0.05f && !checkSideCollision)
				{
					CameraFollow.instace.ActiveShake();
					positionStand = Position.Middle;
					checkSideCollision = true;
				}
			}
		}
		
		if( positionStand == Position.Middle)
		{
			if( characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides )
			{
				if(transform.position.z > posMiddleRef + 0.05f && !checkSideCollision)
				{
					CameraFollow.instace.ActiveShake();
					positionStand = Position.Left;
					checkSideCollision = true;
				}
				else if(transform.position.z < posMiddleRef - 0.05f  && !checkSideCollision)
				{
					CameraFollow.instace.ActiveShake();
					positionStand = Position.Right;
					checkSideCollision = true;
				}
			}
		}
		
		if(checkSideCollision)
		{
			countDeleyInput += Time.deltaTime;
			if(countDeleyInput >= 1)
			{
				checkSideCollision = false;
				countDeleyInput= 0;
			}
		}
	}
	
	/// <summary>
	/// The same rules for a run toward -x, where the left lane lies at smaller z.
	/// </summary>
	void CheckSideCollisionLeft() {
		if( positionStand == Position.Right)
		{
			if( characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides )
			{
				if(transform.position.z < posRightRef - 0.05f && !checkSideCollision)
				{
					CameraFollow.instace.ActiveShake();
					positionStand = Position.Middle;
					checkSideCollision = true;
				}
			}
		}
		
		if( positionStand == Position.Left)
		{
			if( characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides )
			{
				if(transform.position.z > posLeftRef + 0.05f && !checkSideCollision)
				{
					CameraFollow.instace.ActiveShake();
					positionStand = Position.Middle;
					checkSideCollision = true;
				}
			}
		}
		
		if( positionStand == Position.Middle)
		{
			if( characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides )
			{
				if(transform.position.z < posMiddleRef - 0.05f && !checkSideCollision)
				{
					CameraFollow.instace.ActiveShake();
					positionStand = Position.Left;
					checkSideCollision = true;
				}
				else if(transform.position.z > posMiddleRef + 0.05f  && !checkSideCollision)
				{
					CameraFollow.instace.ActiveShake();
					positionStand = Position.Right;
					checkSideCollision = true;
				}
			}
		}
		
		if(checkSideCollision)
		{
			countDeleyInput += Time.deltaTime;
			if(countDeleyInput >= 1)
			{
				checkSideCollision = false;
				countDeleyInput= 0;
			}
		}
	}

	/// <summary>
	/// Takes three jumps' worth from the vertical velocity; for example, jumpValue 8 gives -24.
	/// </summary>
	void QuickGround()
	{
		moveDir.y -= (jumpValue * 3);
	}
	
	/// <summary>
	/// Adds one jump of upward velocity and sets the Dash animator bool.
	/// </summary>
	void Jump()
	{
		ElephantAnim.SetBool("Dash",true);
		moveDir.y += jumpValue;

	}
	
	/// <summary>
	/// DashFlag lets Rhino and TreeWallRhino smash obstacles. Random.Range(0, 3) returns 0, 1 or 2,
	/// so each of the three dash animations is picked with equal chance and the other two bools are
	/// cleared.
	/// </summary>
	void Dash()
	{
		DashFlag = true;
		int randomDash = Random.Range(0,3) + 1;
		if(randomDash == 1)
		{
			ElephantAnim.SetBool("RightDash",false); 
			ElephantAnim.SetBool("LeftDash",false); 
			ElephantAnim.SetBool("FrontDash",true); 
		}
		else if(randomDash == 2)
		{
			ElephantAnim.SetBool("RightDash",false); 
			ElephantAnim.SetBool("FrontDash",false); 
			ElephantAnim.SetBool("LeftDash",true); 
		}
		else if(randomDash == 3)
		{
			ElephantAnim.SetBool("FrontDash",false); 
			ElephantAnim.SetBool("LeftDash",false); 
			ElephantAnim.SetBool("RightDash",true); 
		}
		
		// The dust effect and DashFlag stay on until FixedUpdate sees the chosen dash state 95 %
		// played.
		DustEffect.SetActive(true);
	}
	
	/// <summary>
	/// The second jump is 15 % stronger than a normal one.
	/// </summary>
	void JumpSeccond()
	{
		moveDir.y += jumpValue * 1.15f;
	}
	
	void TurnLeft()
	{
		ElephantAnim.SetBool("Left",true); 
	}
	
	void TurnRight()
	{
		ElephantAnim.SetBool("Right",true); 
	}
	
	void Dead()
	{
		ElephantAnim.SetBool("FrontDash",false); 
		ElephantAnim.SetBool("LeftDash",false); 
		ElephantAnim.SetBool("RightDash",false); 
		ElephantAnim.SetBool("Dead",true); 
		
		// The blood effect appears one unit above the elephant object and stays in the go field.
		go = (GameObject)Instantiate(RhinoBloodEffect, new Vector3(ELEPHAND.transform.position.x,ELEPHAND.transform.position.y + 1,ELEPHAND.transform.position.z), Quaternion.identity);
	}
	
	/// <summary>
	/// Called every FixedUpdate, so the panel follows the toggles at once and the chosen mode is
	/// written to gameDb on each physics step.
	/// </summary>
	void controller()
	{
		if(butTog.isOn)
		{
			if(!butPanel.active)
			{
				butPanel.SetActive(true);
			}
			gameDb.setMode("button");
		}
		else if(swipeTog.isOn)
		{
			if(butPanel.active)
			{
				butPanel.SetActive(false);
			}
			gameDb.setMode("swipe");
		}
	}
	
	void FixedUpdate()
	{
		controller();
		// Each physics step reads the base layer state. A one-shot state past 95 % of its length
		// has its bool cleared so the animator can move on, and the dash states also hide the dust
		// and end DashFlag. Only the first matching state is handled per step.
		currentBaseState = ElephantAnim.GetCurrentAnimatorStateInfo(0);
		if(currentBaseState.nameHash == RightState)
		{
			if(currentBaseState.normalizedTime > 0.95f)
			{
				ElephantAnim.SetBool("Right",false);
			}
		}
		else if(currentBaseState.nameHash == LeftState)
		{
			if(currentBaseState.normalizedTime > 0.95f)
			{
				ElephantAnim.SetBool("Left",false);
			}
		}
		else if(currentBaseState.nameHash == DashState)
		{
			if(currentBaseState.normalizedTime > 0.95f)
			{
				ElephantAnim.SetBool("Dash",false);
				DustEffect.SetActive(false);
				DashFlag = false;
			}
		}
		else if(currentBaseState.nameHash == LRDashState)
		{
			if(currentBaseState.normalizedTime > 0.95f)
			{
				ElephantAnim.SetBool("LRDash",false);
				DustEffect.SetActive(false);
				DashFlag = false;
			}
		}
		else if(currentBaseState.nameHash == FrontDashState)
		{
			if(currentBaseState.normalizedTime > 0.95f)
			{
				ElephantAnim.SetBool("FrontDash",false);
				DustEffect.SetActive(false);
				DashFlag = false;
			}
		}
		else if(currentBaseState.nameHash == LeftDashState)
		{
			if(currentBaseState.normalizedTime > 0.95f)
			{
				ElephantAnim.SetBool("LeftDash",false);
				DustEffect.SetActive(false);
				DashFlag = false;
			}
		}
		else if(currentBaseState.nameHash == RightDashState)
		{
			if(currentBaseState.normalizedTime > 0.95f)
			{
				ElephantAnim.SetBool("RightDash",false);
				DustEffect.SetActive(false);
				DashFlag = false;
			}
		}
		else if(currentBaseState.nameHash == DeadState)
		{
			// When the Dead state is nearly done, only the dust effect is hidden.
			if(currentBaseState.normalizedTime > 0.95f)
			{
				RhinoDustEffect.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Lanes change one step per direction. From a side lane only the opposite direction leads back
	/// to the middle, and it is used up there, so a direction that stays set for several passes
	/// cannot skip a lane.
	/// </summary>
	void CheckLaneStraight()
	{
		if(positionStand == Position.Middle)
		{
			if(directInput == DirectionInput.Right)
			{
				positionStand = Position.Right;
			}
			else if(directInput == DirectionInput.Left)
			{
				positionStand = Position.Left;
			}
			
			if(transform.position.x > posMiddleRef + 0.05f)
			{
				// Lerp with Time.deltaTime·500 is about 8.3 at 60 fps and is clamped to 1, so the
				// sideways velocity jumps straight to 6 units per second. Within 0.05 of the lane
				// center it stops, and the position is eased the rest of the way at 6·Δt.
				direction = Vector3.Lerp(direction, Vector3.left * 6, Time.deltaTime * 500);
			}
			else if(transform.position.x < posMiddleRef - 0.05f)
			{
				direction = Vector3.Lerp(direction, Vector3.right * 6, Time.deltaTime * 500);
			}
			else
			{
				// Reaching the lane center also ends the side-hit lockout.
				direction = Vector3.zero;
				checkSideCollision = false;
				transform.position = Vector3.Lerp(transform.position, new Vector3(posMiddleRef, transform.position.y, transform.position.z), 6 * Time.deltaTime);
			}
		}
		else if(positionStand == Position.Left)
		{
			if(directInput == DirectionInput.Right)
			{
				positionStand = Position.Middle;
				directInput = DirectionInput.Null;
			}
			
			if(transform.position.x > posLeftRef)
			{
				direction = Vector3.Lerp(direction, Vector3.left * 6, Time.deltaTime * 500);
			}
			else
			{
				direction = Vector3.zero;
				checkSideCollision = false;
				transform.position = Vector3.Lerp(transform.position, new Vector3(posLeftRef, transform.position.y, transform.position.z), 6 * Time.deltaTime);
			}
		}
		else if(positionStand == Position.Right)
		{
			if(directInput == DirectionInput.Left)
			{
				positionStand = Position.Middle;
				directInput = DirectionInput.Null;
			}
			
			if(transform.position.x < posRightRef)
			{
				direction = Vector3.Lerp(direction, Vector3.right * 6, Time.deltaTime * 500);
			}
			else
			{
				direction = Vector3.zero;
				checkSideCollision = false;
				transform.position = Vector3.Lerp(transform.position, new Vector3(posRightRef, transform.position.y, transform.position.z), 6 * Time.deltaTime);
			}
		}
	}
	
	/// <summary>
	/// LeftMove and rightMove only set flags; UpdateAction turns each into one directInput and
	/// clears it.
	/// </summary>
	public void LeftMove()
	{
		leftButClick = true;
	}
	
	public void rightMove()
	{
		rightButClick = true;
	}
	
	/// <summary>
	/// Lane check for a run toward +x. The lanes lie along z and the left lane is at larger z, so
	/// going left moves forward in z; otherwise the rules match CheckLaneStraight.
	/// </summary>
	void CheckLaneRight()
	{
		if(positionStand == Position.Middle)
		{
			if(directInput == DirectionInput.Right)
			{
				positionStand = Position.Right;
			}
			else if(directInput == DirectionInput.Left)
			{
				positionStand = Position.Left;
			}
			
			if(transform.position.z > posMiddleRef + 0.05f)
			{
				direction = Vector3.Lerp(direction, Vector3.back * 6, Time.deltaTime * 500);
			}
			else if(transform.position.z < posMiddleRef - 0.05f)
			{
				direction = Vector3.Lerp(direction, Vector3.forward * 6, Time.deltaTime * 500);
			}
			else
			{
				direction = Vector3.zero;
				checkSideCollision = false;
				transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, posMiddleRef), 6 * Time.deltaTime);
			}
		}
		else if(positionStand == Position.Left)
		{
			if(directInput == DirectionInput.Right)
			{
				positionStand = Position.Middle;
				directInput = DirectionInput.Null;
			}
			
			if(transform.position.z < posLeftRef)
			{
				direction = Vector3.Lerp(direction, Vector3.forward * 6, Time.deltaTime * 500);
			}
			else
			{
				direction = Vector3.zero;
				checkSideCollision = false;
				transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, posLeftRef), 6 * Time.deltaTime);
			}
		}
		else if(positionStand == Position.Right)
		{
			if(directInput == DirectionInput.Left)
			{
				positionStand = Position.Middle;
				directInput = DirectionInput.Null;
			}
			
			if(transform.position.z > posRightRef)
			{
				direction = Vector3.Lerp(direction, Vector3.back * 6, Time.deltaTime * 500);
			}
			else
			{
				direction = Vector3.zero;
				checkSideCollision = false;
				transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, posRightRef), 6 * Time.deltaTime);
			}
		}
	}
	
	/// <summary>
	/// Lane check for a run toward -x. The left lane lies at smaller z, so going left moves back in
	/// z.
	/// </summary>
	void CheckLaneLeft()
	{
		if(positionStand == Position.Middle)
		{
			if(directInput == DirectionInput.Right)
			{
				positionStand = Position.Right;
			}
			else if(directInput == DirectionInput.Left)
			{
				positionStand = Position.Left;
			}
			
			if(transform.position.z > posMiddleRef + 0.05f)
			{
				direction = Vector3.Lerp(direction, Vector3.back * 6, Time.deltaTime * 500);
			}
			else if(transform.position.z < posMiddleRef - 0.05f)
			{
				direction = Vector3.Lerp(direction, Vector3.forward * 6, Time.deltaTime * 500);
			}
			else
			{
				direction = Vector3.zero;
				checkSideCollision = false;
				transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, posMiddleRef), 6 * Time.deltaTime);
			}
		}
		else if(positionStand == Position.Left)
		{
			if(directInput == DirectionInput.Right)
			{
				positionStand = Position.Middle;
				directInput = DirectionInput.Null;
			}
			
			if(transform.position.z > posLeftRef)
			{
				direction = Vector3.Lerp(direction, Vector3.back * 6, Time.deltaTime * 500);
			}
			else
			{
				direction = Vector3.zero;
				checkSideCollision = false;
				transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, posLeftRef), 6 * Time.deltaTime);
			}
		}
		else if(positionStand == Position.Right)
		{
			if(directInput == DirectionInput.Left)
			{
				positionStand = Position.Middle;
				directInput = DirectionInput.Null;
			}
			
			if(transform.position.z < posRightRef)
			{
				direction = Vector3.Lerp(direction, Vector3.forward * 6, Time.deltaTime * 500);
			}
			else
			{
				direction = Vector3.zero;
				checkSideCollision = false;
				transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, posRightRef), 6 * Time.deltaTime);
			}
		}
	}
	
	/// <summary>
	/// Any key press arms the reader. While it is armed and no side hit is active, a held A, D, W
	/// or S gives one direction and disarms it. Any other pass clears directInput, so a key
	/// direction lasts a single pass.
	/// </summary>
	void KeyInput()
	{
		if(Input.anyKeyDown)
		{
			activeInput = true;
			mouseDown = true;
		}
		
		if(activeInput && !checkSideCollision && mouseDown)
		{
			if(Input.GetKey(KeyCode.A))
			{
				directInput = DirectionInput.Left;
				activeInput = false;
			}
			else if(Input.GetKey(KeyCode.D))
			{
				directInput = DirectionInput.Right;
				activeInput = false;
			}
			else if(Input.GetKey(KeyCode.W))
			{
				directInput = DirectionInput.Up;
				activeInput = false;
			}
			else if(Input.GetKey(KeyCode.S))
			{
				directInput = DirectionInput.Down;
				activeInput = false;
			}
		}
		else
		{
			directInput = DirectionInput.Null;
			mouseDown = false;
		}
	}
	
	/// <summary>
	/// Swipe reader with a 40-pixel threshold; it clears input during a plain turn. currentPos is
	/// set to the pointer position at the end of every call, so the test measures movement since
	/// the last call: a 40-pixel swipe made in 10-pixel steps never triggers.
	/// </summary>
	void TouchInput()
	{
		if(moveStyle == TURNING_LEFT || moveStyle == TURNING_RIGHT)
		{
			activeInput = false;
			directInput = DirectionInput.Null;
			return;
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			currentPos = Input.mousePosition;
			activeInput = true;
		}
		
		if(Input.GetMouseButton(0) && !checkSideCollision)
		{
			if(activeInput)
			{
				if(Input.mousePosition.x - currentPos.x > 40)
				{
					directInput = DirectionInput.Right;
					activeInput = false;
				}
				else if(Input.mousePosition.x - currentPos.x < -40)
				{
					directInput = DirectionInput.Left;
					activeInput = false;
				}
				else if(Input.mousePosition.y - currentPos.y > 40)
				{
					directInput = DirectionInput.Up;
					activeInput = false;
				}
				else if(Input.mousePosition.y - currentPos.y < -40)
				{
					directInput = DirectionInput.Down;
					activeInput = false;
				}
			}
			else
			{
				directInput = DirectionInput.Null;
			}
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			directInput = DirectionInput.Null;
		}
		
		currentPos = Input.mousePosition;
	}
	
	/// <summary>
	/// Called when a turn ends, so input given during the turn does not carry into the new lanes.
	/// </summary>
	void resetInput()
	{
		directInput = DirectionInput.Null;
		activeInput = false;
		mouseDown = false;
	}
	
	/// <summary>
	/// Swipe reader that measures from the touch-down point, since currentPos is only set on press.
	/// One direction is produced per touch and stays in directInput until release; that is why the
	/// lane checks consume it.
	/// </summary>
	void DirectionAngleInput()
	{
		if(Input.GetMouseButtonDown(0))
		{
			currentPos = Input.mousePosition;
			activeInput = true;
			mouseDown = true;
		}
		
		if(Input.GetMouseButton(0) && !checkSideCollision && mouseDown && activeInput)
		{
			// Horizontal offsets past 20 pixels are tested first and decided by the angle. With a
			// rightward drag, angles between -45 and 45 give Right, 45 and above give Up, and -45
			// and below give Down; a leftward drag swaps Up and Down. The vertical branches run
			// only while the sideways offset stays within 20 pixels.
			float angle = CalculateAngle.GetAngle(currentPos, Input.mousePosition);
			if(Input.mousePosition.x - currentPos.x > 20)
			{
				if(angle < 45 && angle > -45)
				{
					directInput = DirectionInput.Right;
					activeInput = false;
				}
				else if(angle >= 45)
				{
					directInput = DirectionInput.Up;
					activeInput = false;
				}
				else if(angle <= -45)
				{
					directInput = DirectionInput.Down;
					activeInput = false;
				}
			}
			else if(Input.mousePosition.x - currentPos.x < -20)
			{
				if(angle < 45 && angle > -45)
				{
					directInput = DirectionInput.Left;
					activeInput = false;
				}
				else if(angle >= 45)
				{
					directInput = DirectionInput.Down;
					activeInput = false;
				}
				else if(angle <= -45)
				{
					directInput = DirectionInput.Up;
					activeInput = false;
				}
			}
			else if(Input.mousePosition.y - currentPos.y > 20)
			{
				if(Input.mousePosition.x - currentPos.x > 0)
				{
					if(angle > 45 && angle <= 90)
					{
						directInput = DirectionInput.Up;
						activeInput = false;
					}
					else if(angle <= 45 && angle >= -45)
					{
						directInput = DirectionInput.Right;
						activeInput = false;
					}
				}
				else if(Input.mousePosition.x - currentPos.x < 0)
				{
					if(angle < -45 && angle >= -89)
					{
						directInput = DirectionInput.Up;
						activeInput = false;
					}
					else if(angle >= -45)
					{
						directInput = DirectionInput.Left;
						activeInput = false;
					}
				}
			}
			else if(Input.mousePosition.y - currentPos.y < -20)
			{
				if(Input.mousePosition.x - currentPos.x > 0)
				{
					if(angle > -89 && angle < -45)
					{
						directInput = DirectionInput.Down;
						activeInput = false;
					}
					else if(angle >= -45)
					{
						directInput = DirectionInput.Right;
						activeInput = false;
					}
				}
				else if(Input.mousePosition.x - currentPos.x < 0)
				{
					if(angle > 45 && angle < 89)
					{
						directInput = DirectionInput.Down;
						activeInput = false;
					}
					else if(angle <= 45)
					{
						directInput = DirectionInput.Left;
						activeInput = false;
					}
				}
			}
			
			// The camera flags change the result: with lookWF a sideways swipe becomes Up, and
			// with lookDN but not longlookDN the swipe is dropped.
			if(CameraFollow.instace.lookWF)
			{
				if(directInput == DirectionInput.Right || directInput == DirectionInput.Left)
				{
					directInput = DirectionInput.Up;
				}
			}
			else if(CameraFollow.instace.lookDN && !CameraFollow.instace.longlookDN)
			{
				directInput = DirectionInput.Null;
			}
		}
		
		// Release clears the direction and disarms the reader, ready for the next touch.
		if(Input.GetMouseButtonUp(0))
		{
			directInput = DirectionInput.Null;
			activeInput = false;
			mouseDown = false;
		}
	}
	
	/// <summary>
	/// Restarts the sprint timer, so a new sprint replaces the remaining time instead of adding to
	/// it. PowerUpActive makes coins worth 6 and fly to the player, and keeps the player in the
	/// middle lane.
	/// </summary>
	public void Sprint(float speed, float time)
	{
		StopCoroutine("CancelSprint");
		GameAttribute.gameAttribute.PowerUpActive = true;
		GameAttribute.gameAttribute.speed = speed;
		magnet.SetActive(true);
		timeSprint = time;
		StartCoroutine("CancelSprint");
	}
	
	/// <summary>
	/// The timer only runs while the player is past z = 0. During its last 2 seconds the no-hurdle
	/// strip flag is set, the elephant shown, the shield hidden and DashFlag cleared on every
	/// frame.
	/// </summary>
	IEnumerator CancelSprint()
	{
		while(timeSprint > 0)
		{
			if(transform.position.z > 0)
			{
				timeSprint -= 1 * Time.deltaTime;
			}
			if(timeSprint <= 2)
			{
				GameAttribute.gameAttribute.setNoHurdleStrip = true;
				ELEPHAND.SetActive(true);
				RhinoShield.SetActive(false);
				DashFlag = false;
			}
			yield return 0;
		}
		GameAttribute.gameAttribute.startupps = false;
		int i = 0;
		GameAttribute.gameAttribute.PowerUpActive = false;
		HeadStartActive = false;
		magnet.SetActive(false);
		// Speed is rebuilt as starterSpeed + (countAddSpeed + 1)·speedAdd; for example, 8 + 3 ×
		// 0.5 = 9.5 with countAddSpeed 2.
		GameAttribute.gameAttribute.speed = GameAttribute.gameAttribute.starterSpeed;
		while(i < GameController.instace.countAddSpeed + 1)
		{
			GameAttribute.gameAttribute.speed += GameController.instace.speedAdd;
			i++;
		}
	}
	
	/// <summary>
	/// Counts down the same timeMagnet as CancleMagnet. At the end speed returns to starterSpeed
	/// alone, without the speedAdd steps, and the sprint timer is zeroed through the static
	/// instance.
	/// </summary>
	IEnumerator CancleAutoTransform()
	{
		while(timeMagnet > 0)
		{
			timeMagnet -= 1 * Time.deltaTime;
			if(timeMagnet <= 2)
			{
				RhinoAuto.SetActive(false);
			}
			yield return 0;
		}
		GameAttribute.gameAttribute.speed = GameAttribute.gameAttribute.starterSpeed;
		instace.timeSprint = 0;
		GameAttribute.gameAttribute.PowerUpActive = false;
	}
	
	public void SlowSpeed(float speed, float time)
	{
		StopCoroutine("CancelSlowSpeed");
		GameAttribute.gameAttribute.PowerUpActive = true;
		// The speed set is 3 below the argument: SlowSpeed(10, 5) runs at 7 for 5 seconds.
		GameAttribute.gameAttribute.speed = speed - 3;
		if (BgWorld.instance.currlevel == 4) {
			missions.instance.updateCoinSpent(500);
		} else if (BgWorld.instance.currlevel == 5) {
			missions.instance.SlowPowerCnt++;
		}
		timeSlow = time;
		StartCoroutine("CancelSlowSpeed");
	}
	
	/// <summary>
	/// slowSpeedActive lets the player keep changing lanes while PowerUpActive is set; at the end
	/// speed is rebuilt the same way as in CancelSprint.
	/// </summary>
	IEnumerator CancelSlowSpeed()
	{
		rhinoSlowPowerUp.SetActive(true);
		slowSpeedActive = true;
		while(timeSlow > 0)
		{
			timeSlow -= 1 * Time.deltaTime;
			yield return 0;
		}
		GameAttribute.gameAttribute.startupps = false;
		GameAttribute.gameAttribute.PowerUpActive = false;
		int i = 0;
		GameAttribute.gameAttribute.speed = GameAttribute.gameAttribute.starterSpeed;
		while(i < GameController.instace.countAddSpeed + 1)
		{
			GameAttribute.gameAttribute.speed += GameController.instace.speedAdd;
			i++;
		}
		slowSpeedActive = false;
		rhinoSlowPowerUp.SetActive(false);
	}
	
	/// <summary>
	/// Gives the normal head-start effect, Sprint(16, 30) with the elephant hidden, without using a
	/// stored head start, and updates the level 4 or level 6 mission.
	/// </summary>
	public void NutroPower()
	{
		ELEPHAND.SetActive(false);
		print("wwwwdddd");
		DashFlag = true;
		HeadStartActive = true;
		Sprint(16, 30);
		if (BgWorld.instance.currlevel == 4) {
			missions.instance.updateCoinSpent(2000);
		} else if (BgWorld.instance.currlevel == 6) {
			missions.instance.nutroPowerCnt++;
		}
	}
	
	/// <summary>
	/// A shielded sprint at speed 15 for 30 seconds; CancelSprint hides the shield in its last 2
	/// seconds.
	/// </summary>
	public void ShieldPower()
	{
		RhinoShield.SetActive(true);
		DashFlag = true;
		Sprint(15, 30);
	}
	
	/// <summary>
	/// Restarting refreshes the timer. Sprint and CancelSprint also switch the same magnet object,
	/// so whichever ends first hides it.
	/// </summary>
	public void Magnet(float time)
	{
		StopCoroutine("CancleMagnet");
		magnet.SetActive(true);
		timeMagnet = time;
		StartCoroutine("CancleMagnet");
	}
	
	IEnumerator CancleMagnet()
	{
		while(timeMagnet > 0)
		{
			timeMagnet -= 1 * Time.deltaTime;
			yield return 0;
		}
		magnet.SetActive(false);
	}
	
	public void JumpDouble(float time)
	{
		StopCoroutine("CancleJumpDouble");
		isDoubleJump = true;
		timeJump = time;
		StartCoroutine("CancleJumpDouble");
	}
	
	IEnumerator CancleJumpDouble()
	{
		while(timeJump > 0)
		{
			timeJump -= 1 * Time.deltaTime;
			yield return 0;
		}
		// Ending also clears the shared doubleJump flag in GameAttribute.
		GameAttribute.gameAttribute.doubleJump = false;
		isDoubleJump = false;
	}
	
	public void Multiply(float time)
	{
		StopCoroutine("CancleMultiply");
		isMultiply = true;
		timeMultiply = time;
		StartCoroutine("CancleMultiply");
	}
	
	IEnumerator CancleMultiply()
	{
		while(timeMultiply > 0)
		{
			timeMultiply -= 1 * Time.deltaTime;
			yield return 0;
		}
		isMultiply = false;
	}
	
	/// <summary>
	/// Filled in FixedUpdate each physics step and compared against the hashes below.
	/// </summary>
	AnimatorStateInfo currentBaseState; 
	
	/// <summary>
	/// Hashes of full state paths; they match only if the animator's base-layer state names are
	/// exactly these.
	/// </summary>
	static int RightState = Animator.StringToHash("Base Layer.Right");
	static int JumpState = Animator.StringToHash("Base Layer.Jump");
	static int LeftState = Animator.StringToHash("Base Layer.Left");
	static int DashState = Animator.StringToHash("Base Layer.Dash");
	static int LRDashState = Animator.StringToHash("Base Layer.LRDash");
	static int FrontDashState = Animator.StringToHash("Base Layer.FrontDash");
	static int LeftDashState = Animator.StringToHash("Base Layer.LeftDash");
	static int RightDashState = Animator.StringToHash("Base Layer.RightDash");
	static int DeadState = Animator.StringToHash("Base Layer.Dead");
	static int LRJumpState = Animator.StringToHash("Base Layer.LR_Jump");
	static int LeftJumpState = Animator.StringToHash("Base Layer.LeftJump");
	static int RightJumpState = Animator.StringToHash("Base Layer.RightJump");
	
	/// <summary>
	/// UpdateAction branches on these values: 0 to 2 are steady runs toward +z, +x and -x, and 3 to
	/// 8 are turns that end by switching to one of those.
	/// </summary>
	public static int MOVING_STRAIGHT = 0;
	public static int MOVING_RIGHT = 1;
	public static int MOVING_LEFT = 2;
	public static int TURNING_LEFT = 3;
	public static int TURNING_RIGHT = 4;
	public static int FULL_RIGHT = 5;
	public static int FULL_LEFT = 6;
	public static int STURNING_LEFT = 7;
	public static int STURNING_RIGHT = 8;
	
	/// <summary>
	/// Values written to GameAttribute.CurStand on every pass of UpdateAction.
	/// </summary>
	const int LEFTSTAND = 1;
	const int RIGHTSTAND = 2;
	const int MIDDLESTAND = 3;
	
	public UnityEngine.GameObject DustEffect;
	public UnityEngine.GameObject RhinoDustEffect;
	public UnityEngine.GameObject RabbitBloodEffect;
	public UnityEngine.GameObject DeerBloodEffect;
	public UnityEngine.GameObject RhinoBloodEffect;

	public UnityEngine.GameObject RockBlastIntro;
	public UnityEngine.GameObject dustStorm;
	public UnityEngine.GameObject superSmash;
	
	bool finalStrip=false;
	bool RockBlastDone = false;
	
	public ItemAnimateCol coinRotate;
	
	public GameObject magnet;
	/// <summary>
	/// gravity is subtracted from vertical velocity per second; jumpValue is the upward velocity a
	/// jump adds.
	/// </summary>
	public float gravity;
	public float jumpValue;
	
	[HideInInspector]
	public bool isRoll;
	[HideInInspector]
	public bool isDoubleJump;
	[HideInInspector]
	public bool isMultiply;
	[HideInInspector]
	public CharacterController characterController;
	/// <summary>
	/// Above zero while a sprint-type power-up runs; HitObstacle only shakes the camera then.
	/// </summary>
	[HideInInspector]
	public float timeSprint;
	[HideInInspector]
	public float timeMagnet;
	[HideInInspector]
	public float timeMultiply;
	[HideInInspector]
	public float timeJump;
	[HideInInspector]
	public float timeSlow;
	
	/// <summary>
	/// Counts boxCnt triggers in the current run; Start and Reset set it to 0.
	/// </summary>
	[HideInInspector]
	public int boxCnt;
	
	/// <summary>
	/// Set when a press arms an input reader and cleared once that press has produced a direction.
	/// </summary>
	bool activeInput;
	bool jumpSecond;
	
	/// <summary>
	/// The pending command; Null means none. The CheckLane methods and MoveForward act on it.
	/// </summary>
	public enum DirectionInput
	{
		Null,
		Left,
		Right,
		Up,
		Down,
	}
	
	/// <summary>
	/// The lane the player is heading for; the CheckLane methods steer toward its reference
	/// coordinate.
	/// </summary>
	public enum Position
	{
		Middle,
		Left,
		Right,
	}

	/// <summary>
	/// Velocity built up across frames; its vertical part carries jumps and gravity between
	/// MoveForward calls.
	/// </summary>
	private Vector3 moveDir;
	private Vector2 currentPos;
	/// <summary>
	/// Rewritten from GameAttribute speed on each MoveForward; doIntro1 sets it to 20 for the
	/// camera flight.
	/// </summary>
	public  float speedMove = 5;
	public bool keyInput;
	public bool touchInput;
	private Position positionStand;
	private DirectionInput directInput;
	/// <summary>
	/// Sideways lane-change velocity added to moveDir in MoveForward.
	/// </summary>
	private Vector3 direction;
	private Vector3 currectPosCharacter;
	private bool mouseDown;
	/// <summary>
	/// Compared with the string "true" before each sound; Start loads it from GameData.
	/// </summary>
	public string soundEnable = "true";
	/// <summary>
	/// Set in Start to the most recent Controller.
	/// </summary>
	public static Controller instace;
	
	//turns
	bool firstTurnCol = true;
	/// <summary>
	/// firstTurnCol makes the next TurningLeft or TurningRight call build its curve; turnCol stays
	/// set from the wall trigger until the turn's end branch in UpdateAction clears it.
	/// </summary>
	public bool turnCol = false;
	/// <summary>
	/// Position of the wall that started the turn; all curve points are offsets from it.
	/// </summary>
	Vector3 turnTransPos;
	/// <summary>
	/// pointC is the world end point of the current curve; the lane references are rebuilt from it
	/// when a turn ends.
	/// </summary>
	Vector3 pointA, pointB, pointC;
	Vector3 tmpPos;
	/// <summary>
	/// Progress along the current curve and the same progress one step ahead.
	/// </summary>
	float curMoveDist, futMoveDist;
	float totMoveDist;
	Vector3 p0;
	/// <summary>
	/// Control point derived from p0, fp and p2 so the curve passes through fp halfway.
	/// </summary>
	Vector3 p1;
	Vector3 p2; //quad x,y,z
	Vector3 fp; //middle(0.5) point.
	/// <summary>
	/// Shift from the curve end p2 to pointC.
	/// </summary>
	Vector3 poff;
	/// <summary>
	/// Direction and size of the last curve step, kept public.
	/// </summary>
	public Vector3 turnDir;
	public Vector3 turnDelta;
	/// <summary>
	/// Lane centers on the sideways axis: x while running toward +z, z while running toward ±x.
	/// They are rebuilt at every turn end.
	/// </summary>
	public float posMiddleRef;
	public float posLeftRef = -refOff;
	public float posRightRef = refOff;
	public int moveStyle = MOVING_STRAIGHT;
	/// <summary>
	/// The run style from before the current turn; it picks the curve set and the ending branch.
	/// </summary>
	int preMoveStyle = MOVING_STRAIGHT;
	
	Transform targetRot;
	Transform camTrans;
	Vector3 curPos;
	Vector3 prePos;
	/// <summary>
	/// Set by WallCollision for left branches of two-way walls.
	/// </summary>
	public bool changeEpPos = false;
	public float epPosXoff = 0;
	/// <summary>
	/// Segment index within a multi-segment turn; the intro steps reuse it.
	/// </summary>
	int turnPathCnt = 0;
	/// <summary>
	/// Number of segments an S turn runs, set by WallCollision.
	/// </summary>
	int maxTurnPathCnt = 0; //full right, full left
	/// <summary>
	/// Sideways shift for the long Y curves, 0 or ±2.8.
	/// </summary>
	float yLngTurnOff = 0; //ylngturn off
	/// <summary>
	/// Curve shape taken from the wall's TurnItem.
	/// </summary>
	public TurnType turnType = TurnType.RtTurn;
	
	//anims
	GameObject ELEPHAND;
	/// <summary>
	/// Animator on the elephant object, used for turns, dashes, idle and death.
	/// </summary>
	Animator ElephantAnim;
	CharacterController myController;
	
	/// <summary>
	/// Set while dashing and during head starts, NutroPower and ShieldPower; with it set, Rhino
	/// obstacles are smashed instead of costing a life.
	/// </summary>
	public bool DashFlag = false;
	GameObject smallbox;
	
	/// <summary>
	/// HitCoin sets it to 4 for each RhinoFood coin.
	/// </summary>
	public float rhinoScoreAdd = 0;
	public float rhinoScoreSub = 0;
	
	/// <summary>
	/// Prefabs for the hit effect at the player and the coin effect at the basket.
	/// </summary>
	public GameObject effectHit;
	public GameObject effectCoin;
	public GameObject effectdust;
	/// <summary>
	/// Set while a coin flight runs; HideObj acts only when it is clear.
	/// </summary>
	public bool useAbsorb =false;
	
	//Objs
	public GameObject rockBlastObj;
	/// <summary>
	/// Where the intro rock is placed and how it is turned, both in Start and when doIntro1
	/// rebuilds it.
	/// </summary>
	public Vector3 posRockBlast;
	public Vector3 angRockBlast;
	
	private GameObject basket;
	private GameObject basketEfft;
	private GameObject dustbin;
	
	public GameObject rabbitSlowPowerUp;
	public GameObject deerSlowPowerUp;
	public GameObject rhinoSlowPowerUp;
	
	//intro animation
	public const float refOff = 2.8f;
	/// <summary>
	/// Init flags make the next doIntro call set its step up; Done flags tell UpdateAction the step
	/// has ended.
	/// </summary>
	bool doIntro1Init = false;
	bool doIntro1Done = false;
	bool doIntro2Init = false;
	bool doIntro2Done = false;
	/// <summary>
	/// Set once the intro 2 camera shake ends; Reset and each intro 2 start clear it.
	/// </summary>
	[HideInInspector]
	public bool startCameraFollow = false;
	/// <summary>
	/// While set, MoveForward runs 8 faster.
	/// </summary>
	bool doIntro2Active = false;
	
	
	/// <summary>
	/// Camera position during the intro flights; the intro 2 shake jitters around its x.
	/// </summary>
	Vector3 posCamera;
	/// <summary>
	/// Which side of p2 the camera started on for each axis, so the remaining distance is measured
	/// with the right sign.
	/// </summary>
	bool xdir; 
	bool ydir; 
	bool zdir;
	
	/// <summary>
	/// Seconds of camera shake so far in intro 2.
	/// </summary>
	float tmcount;
	/// <summary>
	/// Shield object shown by ShieldPower, hidden near the end of any sprint and on Reset.
	/// </summary>
	public GameObject RhinoShield;
	public GameObject RhinoAuto;
	
	/// <summary>
	/// Set by a side-hit bounce; blocks new input and repeat bounces until one second passes or a
	/// lane center is reached.
	/// </summary>
	bool checkSideCollision = false;
	/// <summary>
	/// Set while a head start or NutroPower sprint runs.
	/// </summary>
	bool HeadStartActive = false;
	/// <summary>
	/// Set while the slow power-up runs.
	/// </summary>
	bool slowSpeedActive = false;
	int smashSoundCnt = 0;
	
	/// <summary>
	/// Seconds counted toward ending the side-hit lockout.
	/// </summary>
	float countDeleyInput =0;
	
	GameObject go;
	bool bambogate=false;
	/// <summary>
	/// Chooses the end sequence in UpdateAction: panel at once when set, death animation and
	/// delayed game over when clear.
	/// </summary>
	public bool bridgeFallingBloodAnim = false;
	
	public Transform dust;
	
	//L/R button on game
	private UnityEngine.GameObject leftBut;
	/// <summary>
	/// Scene buttons found in Start whose clicks call LeftMove and rightMove.
	/// </summary>
	private UnityEngine.GameObject rightBut;
	
	private UnityEngine.UI.Button instLeftBut;
	private UnityEngine.UI.Button instRightBut;
	
	/// <summary>
	/// Pending button presses, cleared by UpdateAction when converted.
	/// </summary>
	private bool leftButClick;
	private bool rightButClick;
	
	//chose controll for move
	UnityEngine.UI.Toggle butTog;
	/// <summary>
	/// Input-mode toggles; controller() reads them every physics step.
	/// </summary>
	UnityEngine.UI.Toggle swipeTog;
	
	UnityEngine.UI.Button ControlBut; //show controll but
	UnityEngine.UI.Button ControlCloseBut; // close controll but
	
	
	/// <summary>
	/// controlPanel is shown by controllBut; butPanel holds the lane buttons and, when shown, stops
	/// swipe reading.
	/// </summary>
	UnityEngine.GameObject controlPanel;
	UnityEngine.GameObject butPanel;
	
	bool transformToRhino = false;
}
