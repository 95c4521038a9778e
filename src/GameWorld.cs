/*
 * Builds and drives a pooled spawner for obstacles, boxes and food along two alternating track
 * segments, queue 0 and queue 1. Start instantiates every pooled object once at a parking position
 * and loads the hurdle styles. From then on, each FixedUpdate runs a main state machine and then
 * two per-queue machines. When a caller sets startIntroSM1 or startIntroSM2, the matching queue
 * picks a style through a shared ten-step cycle, parks its earlier objects, and places the style's
 * items relative to the intro position, one column per frame. Reset, ResetHurdles and NullObjects
 * return the pool to idle or destroy it, and share the same per-queue lists as the intro code.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;

[System.Serializable]
public class GameWorld : MonoBehaviour {
	public static GameWorld instance;

	/// <summary>
	/// Slot indices into item_123_Prefab and into each queue's hurdle list; initHurdles123 stores
	/// copies of prefab i under hurdle[i], so the inspector order of item_123_Prefab has to follow
	/// these numbers for introduceChars123 to find the right objects.
	/// </summary>
	private class PF		// item enum of Items
	{
		public const int treasurebox 	= 0;
		public const int food 		= 1;
		public const int down_Obsatacles	= 2;
		public const int up_Obsatacles	= 3;
		public const int empty_box1	= 4;
		public const int empty_box2	= 5;
		public const int empty_box3	= 6;
		public const int special_box1	= 7;
		public const int special_box2	= 8;
		public const int box1		= 9;
		public const int box2		= 10;
		public const int box3		= 11;
		public const int box4		= 12;
		public const int box5		= 13;
		public const int box6		= 14;
		public const int box7		= 15;
		public const int box8		= 16;
		public const int box9		= 17;
		public const int box10		= 18;
		public const int box11		= 19;
		public const int box12		= 20;
		public const int box13		= 21;
		public const int box14		= 22;
		public const int box15		= 23;
		public const int box16		= 24;
		public const int box17		= 25;
		public const int box18		= 26;
	}

	/// <summary>
	/// Number of pooled food groups per queue; FOOD cases use groups 0 to 5 and NullHurdles and
	/// resetFood loop to this bound.
	/// </summary>
	private const int foodGrpCnt = 6;

	/// <summary>
	/// States of the main machine and, reusing IDLE, INTRO and WAIT, of the two per-queue machines;
	/// the values only need to be distinct.
	/// </summary>
	private const int IDLE = 0;
	private const int LOADING = 1;
	private const int START_SM1 = 2;
	private const int START_SM2 = 3;
	private const int WAIT = 4;
	private const int RESTART_SM1 = 5;
	private const int RESTART_SM2 = 6;
	private const int INTRO = 7;
	private const int MOVING = 8;
	private const int COLLISION = 9;
	private const int GAMEOVER = 10;
	private const int STARTAGAIN = 11;
	/// <summary>
	/// Queue indices: SM1 work goes to qHurdle[0] and SM2 work to qHurdle[1].
	/// </summary>
	private const int SM1  = 0;
	private const int SM2  = 1;
	
	/// <summary>
	/// Instantiated twice per queue, once as the parent anchor that carries placed items and once
	/// as the EP marker.
	/// </summary>
	public GameObject spawn_Prefab;
	
	/// <summary>
	/// Prefabs indexed by the PF slots; the count here sets how many slots are built, reset and
	/// destroyed.
	/// </summary>
	public List<GameObject> item_123_Prefab = new List<GameObject>();
	/// <summary>
	/// Set at the end of Start; FixedUpdate does nothing until it is true, so the state machines
	/// never touch an unbuilt pool.
	/// </summary>
	public bool loadingComplete = false;
	
	private int dummyStyle;
	/// <summary>
	/// Position in the ten-step style cycle; both intro coroutines read and advance it, so the two
	/// queues take turns stepping through one shared sequence.
	/// </summary>
	private int spclBoxCnt = 0;
	/// <summary>
	/// Counts segments whose style came from the random cycle rather than the level-end branch.
	/// </summary>
	private int boxCnt = 0;
	/// <summary>
	/// Compared against half of gameDb.getLevelEnd() each time a queue chooses a style.
	/// </summary>
	[HideInInspector]
	public int StripCount = 0;
	/// <summary>
	/// Latches once the halfway point is passed; Reset is the only place shown that clears it.
	/// </summary>
	private bool levelEnd = false;	

	/// <summary>
	/// How many copies of each prefab slot are pooled per queue, indexed like PF; slots 2 and 3 get
	/// 20 copies, which is what lets DOWN and UP obstacle cases address itemObj[0] to itemObj[19].
	/// Must hold at least item_123_Prefab.Count entries, since every pool loop indexes it by prefab
	/// index.
	/// </summary>
	private List<int> NumPF = new List<int>{
		1, 1, 20, 20,
		1, 1, 1,
		1, 1,
		
		1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1};
	
	/// <summary>
	/// All pooled Item instances of one prefab slot, or the members of one food group.
	/// </summary>
	[System.Serializable]
	public class Hurdle{
		public List<Item> itemObj = new List<Item>();
	}
	
	/// <summary>
	/// Per-queue pool: parentObj is the anchor that placed items are parented to, EpObj is the
	/// marker moved by HD.EP, hurdle holds obstacle and box copies by PF slot, and foodGrp holds
	/// the food groups.
	/// </summary>
	[System.Serializable]
	public class QueueHurdles{
		public GameObject parentObj;
		public GameObject EpObj;
		public List<Hurdle> hurdle = new List<Hurdle>();
		public List<Hurdle> foodGrp = new List<Hurdle>();
	}
	/// <summary>
	/// Must stay 2: the intro coroutines and Reset address queues 0 and 1 directly.
	/// </summary>
	private int numQueueHurdles = 2;
	
	/// <summary>
	/// Allocated with empty entries in the constructor and filled by initHurdles123; NullHurdles
	/// sets entries to null.
	/// </summary>
	private QueueHurdles[] qHurdle;
	
	private ColliderSpawnCheck colSpawnCheck;
	
	/// <summary>
	/// Style table created in initHurdleStyles; StyleObj[id] supplies the character counts, item
	/// parameters, offsets and angles for each column of a style.
	/// </summary>
	private GameStyles gs;
	
	/// <summary>
	/// Main machine state plus one state per queue, advanced once per FixedUpdate by moveHurdles.
	/// </summary>
	private int MAIN_STATE = IDLE;
	private int SM1_STATE = IDLE;
	private int SM2_STATE = IDLE;

	/// <summary>
	/// Set from outside to request a new segment on the queue; runMainSM consumes and clears it.
	/// introPosSM1 and introPosSM2 give the world position of that segment and are read later
	/// inside the coroutine.
	/// </summary>
	public bool startIntroSM1 = false;
	public bool startIntroSM2 = false;
	public Vector3 introPosSM1 = Vector3.zero;
	public Vector3 introPosSM2 = Vector3.zero;

	/// <summary>
	/// Set in Start; clearing it sends the main machine from WAIT back to IDLE and drops any
	/// pending intro requests.
	/// </summary>
	public bool startMainSM = false;

	/// <summary>
	/// Raised by the main machine's START_SM states and lowered by the queue machine once it
	/// returns to IDLE.
	/// </summary>
	private bool startHurdlesSM1 = false;
	private bool startHurdlesSM2 = false;

	private bool firstIntroSM1Chars = false;
	private bool firstIntroSM2Chars = false;

	/// <summary>
	/// Public completion flags for each queue; Reset sets both to true.
	/// </summary>
	public bool hurdleSM1done = false;
	public bool hurdleSM2done = false;

	/// <summary>
	/// Set true by the intro coroutine after its last column is placed; the queue machine polls it
	/// in INTRO.
	/// </summary>
	private bool introSM1done = false;
	private bool introSM2done = false;

	/// <summary>
	/// Style index chosen for the current segment of each queue; EMPTYHDL after the level end and 0
	/// on the halfway segment.
	/// </summary>
	public int currSM1styleId;
	private int currSM1styleName;
	public int currSM2styleId;
	private int currSM2styleName;

	private int frameCnt;

	/// <summary>
	/// Parking position for inactive pooled items; creation and both reset paths send items here.
	/// </summary>
	private Vector3 posStart = new Vector3(-100f, -100f, -100f);
	private Vector3 angleLeft = new Vector3(0f, 180f, 0f);
	private Vector3 angleRight = new Vector3(0f, 0f, 0f);

	private Vector3 bgPosSM1 = Vector3.zero;
	private Vector3 bgPosSM2 = Vector3.zero;

	/// <summary>
	/// Segment length along z; introduceChars123 splits it into four 8-unit bands and centres items
	/// in one, for example c = 1 gives 1 * 8 + 4 = 12.
	/// </summary>
	private float BgHeight = 32f;

	/// <summary>
	/// Lane x positions chosen by an item's row value: rows 0 to 4 map to -2.6, -0.9, middleLx, 0.9
	/// and 2.6.
	/// </summary>
	private float leftLx = -2.6f;
	private float sublLx = -0.9f;
	/// <summary>
	/// Never assigned, so it keeps the float default of 0 and row 2 sits at x = 0.
	/// </summary>
	private float middleLx;
	private float subrLx = 0.9f;
	private float rightLx = 2.6f;

	private int INTROPOWERUPDIST = 1000;
	private int introPowers = 1000;
	
	private int prevPower;
	private int distances;
	
	
	public bool reLoad = false;
	
	private int currlevel = 1;
	
	/// <summary>
	/// Allocates one empty QueueHurdles per queue so the lists exist before Start fills them.
	/// </summary>
	public GameWorld(){
		qHurdle = new QueueHurdles[numQueueHurdles];
		for(int q = 0; q < numQueueHurdles; q++){
			qHurdle[q] = new QueueHurdles();
		}
	}
	
	/// <summary>
	/// Order matters: the static instance is published first, the pools and styles are built, and
	/// only then are startMainSM and loadingComplete raised so the first FixedUpdate finds
	/// everything ready.
	/// </summary>
	void Start(){
		instance = this;
		
		// Read once here; nothing shown updates it later.
		currlevel = gameDb.getLevel();
		
		initHurdles();
		initHurdleStyles();

		startMainSM = true;
		
		loadingComplete = true;
	}

	/// <summary>
	/// Runs the state machines at the fixed timestep, only after Start has finished building the
	/// pools.
	/// </summary>
	void FixedUpdate () {
		if(loadingComplete){
			moveHurdles();
		}
	}

	private void initHurdles(){
		initHurdles123();
	}

	/// <summary>
	/// Clears the prefab references but keeps the list length, so loops bounded by
	/// item_123_Prefab.Count still run over these slots.
	/// </summary>
	private void NullHurdles123(){
		for(int i = 0;  i < item_123_Prefab.Count;  i++){
			item_123_Prefab[i] = null;
		}
	}

	/// <summary>
	/// For each queue, creates the anchor, then NumPF[i] copies of each prefab, then six food group
	/// members, then the EP marker, all parked at posStart and inactive.
	/// </summary>
	private void initHurdles123(){
		for (int q = 0; q < numQueueHurdles; q++) {

			//create ParentObj
			GameObject o = (GameObject)Instantiate(spawn_Prefab, posStart, Quaternion.identity);
			// Queue index in the name tells the two anchors apart; later steps parent placed items
			// under this object.
			o.name = "ParentObj[" + q + "]";
			qHurdle[q].parentObj = o;

			// A new Hurdle is appended for every copy while items go into hurdle[i], so hurdle[i]
			// collects all NumPF[i] copies of prefab i; with slot 2 holding 20 copies,
			// hurdle[2].itemObj ends with 20 entries and the list itself gets one entry per
			// created copy.
			for (int i = 0; i < item_123_Prefab.Count; i++) {
				for (int j = 0; j < NumPF[i]; j++) {
					GameObject g = (GameObject)Instantiate(item_123_Prefab[i], posStart, Quaternion.identity);
					g.name = "Item[" + q + "][" + i + "][" + j + "]";
					Item script = g.GetComponent<Item>();
					script.itemID = i;
					// Kept unparented at creation; introduceChars123 parents an item to parentObj
					// only when it places it.
					script.transform.parent = null;
					script.transform.position = posStart;
					script.itemActive = false;
					qHurdle[q].hurdle.Add(new Hurdle());
					qHurdle[q].hurdle[i].itemObj.Add(script);
					script = null;
					g = null;
				}
			}
			
			//create foodgrps for each queued hurdle			
			// foodGrpCnt food groups of six members are pooled per queue.
			for(int f = 0; f < foodGrpCnt; f++){
				// Six members per group; the FOOD cases place five of them.
				int grpMbr = 6;
				for(int m = 0; m < grpMbr; m++){
					//create foodMbr for each foodgrp
					GameObject fm = (GameObject)Instantiate(item_123_Prefab[1], posStart, Quaternion.identity);
					// Food members are instances of item_123_Prefab[1], the PF.food slot.
					fm.name = "foodGrp[" + q + "][" + f + "][" + m + "]";
					Item script = fm.GetComponent<Item>();
					// The group index is stored as itemID here, unlike the obstacle loop, which
					// stores the prefab index.
					script.itemID = f;
					script.transform.parent = null;
					script.transform.position = posStart;
					script.itemActive = false;
					// Same append pattern as the obstacle loop: foodGrp[f] receives all six
					// members of group f.
					qHurdle[q].foodGrp.Add(new Hurdle());
					qHurdle[q].foodGrp[f].itemObj.Add(script);
					script = null;
					fm = null;
				}
			}
		

			
			// Created last; it stays inactive in the pool sense, since HD.EP only moves it and
			// never sets an itemActive flag.
			GameObject eo = (GameObject)Instantiate(spawn_Prefab, posStart, Quaternion.identity);
			eo.name = "EpObj[" + q + "]";
			qHurdle[q].EpObj = eo;
			
			
		}
	}
	
	/// <summary>
	/// Builds the style table that introSM1, introSM2 and introduceChars123 look up by style id.
	/// </summary>
	private void initHurdleStyles(){
		gs = new GameStyles();
		gs.initHurdlesStyles();
	}

	/// <summary>
	/// Puts both queue machines and the main machine back to IDLE, cancels running intros, and
	/// resets every pooled obstacle, while leaving positions and style cycle untouched apart from
	/// levelEnd.
	/// </summary>
	public void Reset(){
		MAIN_STATE = IDLE;
		
		SM1_STATE = IDLE;
		startHurdlesSM1 = false;
		firstIntroSM1Chars = false;
		hurdleSM1done = true;

		SM2_STATE = IDLE;
		startHurdlesSM2 = false;
		firstIntroSM2Chars = false;
		hurdleSM2done = true;

		// Stops an intro coroutine part-way; since introSMxdone is not set by this path, the queue
		// machines rely on their states having been forced to IDLE above.
		StopAllCoroutines();

		// Calls Item.Reset on each pooled obstacle; this differs from the lowercase resetHurdles,
		// which only detaches and parks active items.
		ResetHurdles(0);
		ResetHurdles(1);

		levelEnd = false;
	}
	
	/// <summary>
	/// Main machine first, then queue 1, then queue 2, so a START_SM1 transition raises
	/// startHurdlesSM1 in the same tick in which runHurdlesSM1 can start the coroutine.
	/// </summary>
	private void moveHurdles(){
		runMainSM();
		
		runHurdlesSM1();
		runHurdlesSM2();
	
	}
	
	/// <summary>
	/// Dispatches intro requests to the queues one at a time and handles the external reset
	/// request.
	/// </summary>
	private void runMainSM(){
		switch(MAIN_STATE){
			case IDLE:
				// Entering WAIT from IDLE marks both queues as on their first segment.
				if(startMainSM){
					MAIN_STATE = WAIT;
					firstIntroSM1Chars = true;
					firstIntroSM2Chars = true;
				}
				break;


			// Checks are ordered: stop request, then external reset, then queue 1, then queue 2.
			// If both intro flags are set in one tick, queue 1 is dispatched first and queue 2 on
			// a later pass through WAIT.
			case WAIT:
				if(!startMainSM){
					startIntroSM1 = false;
					startIntroSM2 = false;
					MAIN_STATE = IDLE;
				}else if(GameAttribute.gameAttribute.hurdlesReset){
					MAIN_STATE = STARTAGAIN;
				}else if(startIntroSM1){
					startIntroSM1 = false;
					MAIN_STATE = START_SM1;
				}else if(startIntroSM2){
					startIntroSM2 = false;
					MAIN_STATE = START_SM2;
				}
				
				
				
				break;
				
			// COLLISION and GAMEOVER have no transitions here; the machine stays in them until
			// Reset sets IDLE.
			case COLLISION:
				break;
			case GAMEOVER:
				break;
			// Waits for both queue machines to reach IDLE before accepting new intros, so a reset
			// cannot overlap a segment still being laid out.
			case STARTAGAIN:
				if(SM1_STATE == IDLE && SM2_STATE == IDLE){
					GameAttribute.gameAttribute.hurdlesReset = false;
					MAIN_STATE = WAIT;
					firstIntroSM1Chars = true;
					firstIntroSM2Chars = true;
				}
				break;


			// Each START state lasts one tick: it raises the queue's start flag and returns to
			// WAIT.
			case START_SM1:
				startHurdlesSM1 = true;
				MAIN_STATE = WAIT;
				break;
			case START_SM2:
				startHurdlesSM2 = true;
				MAIN_STATE = WAIT;
				break;


		}
	}
	
	/// <summary>
	/// Queue 1 machine: IDLE starts the intro coroutine, INTRO waits for it to finish, WAIT returns
	/// to IDLE.
	/// </summary>
	private void runHurdlesSM1(){
		switch(SM1_STATE){
			case IDLE:
				// Clearing introSM1done before starting keeps INTRO from seeing the previous
				// segment's completion.
				if(startHurdlesSM1){
					introSM1done = false;
					StartCoroutine("introSM1");
					SM1_STATE = INTRO;
				}
				break;
				
			// Stays in INTRO across as many fixed steps as the coroutine's per-frame yields take.
			case INTRO:
				if(introSM1done){
					SM1_STATE = WAIT;
				}else{
					SM1_STATE = INTRO;
				}
				break;
				
			case WAIT:
				if(hurdleSM1done = true){
					// Returning to IDLE lowers startHurdlesSM1, so the next segment needs a new
					// START_SM1 from the main machine.
					firstIntroSM1Chars = false;
					startHurdlesSM1 = false;
					SM1_STATE = IDLE;
				}

				break;
				
			case COLLISION:
				break;
		}
	}
	
	/// <summary>
	/// Chooses the segment style for queue 1, parks queue 1's old items and food, then places the
	/// style's five columns, yielding one frame between stages so the work spreads over several
	/// frames.
	/// </summary>
	private IEnumerator introSM1(){
		int start = 0;
		int end = 0;
		
		//----------------------controls style of each box-----------------------------------------
		// controls frequency of characters and obstacles rows
		float bgOffset = 0f;
		float ep2z = 0f;
		int col0NumCnt = 0;
		int col1NumCnt = 0;
		int col2NumCnt = 0;
		int col3NumCnt = 0;
		int col4NumCnt = 0;
		Vector3 hurdOff0_r = new Vector3(0f, 0f, 0f);
		Vector3 hurdOff1_l = new Vector3(0f, 0f, 0f);
		int hurdDir = 0;
		int bgStyleId = 0;
		int bgStyleType = 0;

		// Once levelEnd is set, every later segment on either queue uses the empty style. Only the
		// first segment past the halfway point gets style 0.
		if(levelEnd){
			currSM1styleId = GameStyles.EMPTYHDL;
		}else if(StripCount > (gameDb.getLevelEnd() / 2)){
			currSM1styleId = 0;
			levelEnd = true;
		}else{
			// Ten-step cycle of id ranges: 24-29, 1-15, 16-17, 1-15, 18-23, 1-15, 30-35, 1-15,
			// 16-17, 1-15, then back to the start; every other step draws from 1-15.
			if(spclBoxCnt == 0){
				spclBoxCnt++;
				start = 24;		// 24 --> 29
				end = 29;
				
			}else if(spclBoxCnt == 1){
				spclBoxCnt += 1;
				start = 1;		// 1 --> 15
				end = 15;
				
			}else if(spclBoxCnt == 2){
				spclBoxCnt += 1;
				start = 16;		// 16 --> 17
				end = 17;
				
			}else if(spclBoxCnt == 3){
				spclBoxCnt += 1;
				start = 1;		// 1 --> 15
				end = 15;
				
			}else if(spclBoxCnt == 4){
				spclBoxCnt++;
				start = 18;		// 18 --> 23
				end = 23;
				
			}
			else if(spclBoxCnt == 5){
				spclBoxCnt += 1;
				start = 1;		// 1 --> 15
				end = 15;
				
			}else if(spclBoxCnt == 6){
				spclBoxCnt += 1;
				start = 30;		// 30 --> 35
				end = 35;
				
			}else if(spclBoxCnt == 7){
				spclBoxCnt += 1;
				start = 1;		// 1 --> 15
				end = 15;
				
			}else if(spclBoxCnt == 8){
				spclBoxCnt += 1;
				start = 16;		// 16 --> 17
				end = 17;
				
			}else if(spclBoxCnt == 9){
				// Step nine wraps the counter to 0 so the next call starts the cycle again.
				spclBoxCnt = 0;
				start = 1;		// 1 --> 15
				end = 15;
				
			}
			// Random.Range with int arguments excludes the maximum, so Range(0, end - start + 1) +
			// start is inclusive of both ends; for 24 to 29 it draws 0 to 5 and yields 24 to 29.
			currSM1styleId = UnityEngine.Random.Range(0, end - start + 1) + start;
			boxCnt++;
		}
		
		//--------------------------states how empty characters empty hurdle consist of----------------
		bgStyleId = BgWorld.instance.currSM1styleId;
		bgStyleType = BgWorld.instance.gs.BgStyleObj[bgStyleId].getStyleType();
		// Direction comes from BgWorld's current style for this queue, so BgWorld.instance must
		// have chosen its style before this runs; introduceChars123 positions items only when it
		// equals 4.
		hurdDir = BgWorld.instance.gs.BgStyleObj[bgStyleId].getHurdleDir();
		currSM1styleName = gs.StyleObj[currSM1styleId].getStyleName();
		
		// Items per column for the chosen style; a column with zero items is skipped below.
		col0NumCnt = gs.StyleObj[currSM1styleId].getNumChars(0);
		col1NumCnt = gs.StyleObj[currSM1styleId].getNumChars(1);
		col2NumCnt = gs.StyleObj[currSM1styleId].getNumChars(2);
		col3NumCnt = gs.StyleObj[currSM1styleId].getNumChars(3);
		col4NumCnt = gs.StyleObj[currSM1styleId].getNumChars(4);
		
		// Old items of this queue are parked before new ones are placed, so a pooled object reused
		// by the new style is not parked after being placed.
		resetHurdles(0);
		yield return 0;


		resetFood(0);
		yield return 0;

		// introPosSM1 is read here, after the yields, so a caller must set it together with
		// startIntroSM1 and keep it until the intro finishes.
		bgPosSM1 = introPosSM1;
		// One column per frame; each call places every item of that column.
		if(col0NumCnt > 0){
			introduceChars123(0, 0, currSM1styleId, bgPosSM1, hurdDir, hurdOff0_r, hurdOff1_l);
		}
		
		yield return 0;
		if(col1NumCnt > 0){
			introduceChars123(0, 1, currSM1styleId, bgPosSM1, hurdDir, hurdOff0_r, hurdOff1_l);
		}
		
		yield return 0;
		if(col2NumCnt > 0){
			introduceChars123(0, 2, currSM1styleId, bgPosSM1, hurdDir, hurdOff0_r, hurdOff1_l);
		}
		
		yield return 0;
		if(col3NumCnt > 0){
			introduceChars123(0, 3, currSM1styleId, bgPosSM1, hurdDir, hurdOff0_r, hurdOff1_l);
		}
		
		yield return 0;
		if(col4NumCnt > 0){
			introduceChars123(0, 4, currSM1styleId, bgPosSM1, hurdDir, hurdOff0_r, hurdOff1_l);
		}
		
		// Signals the INTRO state to move on; it is reached only if the coroutine is not stopped
		// early.
		introSM1done = true;
	}
	
	/// <summary>
	/// Parks the active items of one queue; called by the intro coroutines before laying out a new
	/// segment.
	/// </summary>
	private void resetHurdles(int sm){
		resetHurdles123(sm);
	}
	
	/// <summary>
	/// Walks every pooled copy of every prefab slot for queue sm and touches only those marked
	/// active.
	/// </summary>
	private void resetHurdles123(int sm){
		for(int i = 0; i < item_123_Prefab.Count; i++){
			for(int j = 0;j < NumPF[i]; j++){
				// The active flag is read before the null check; an entry that compares equal to
				// null, as Unity reports for a destroyed object, is replaced by a fresh instance
				// of the same prefab under the same name.
				if(qHurdle[sm].hurdle[i].itemObj[j].itemActive){
					if(qHurdle[sm].hurdle[i].itemObj[j] == null){
						GameObject g = (GameObject)Instantiate(item_123_Prefab[i], posStart, Quaternion.identity);
						g.name = "Item[" + sm + "][" + i + "][" + j + "]";	
						Item script = g.GetComponent<Item>();
						script.itemID = i;
						script.transform.parent = null;
						script.transform.position = posStart;
						script.itemActive = false;
						qHurdle[sm].hurdle[i].itemObj[j] = script;
						script = null;
						g = null;							
					}else{
						// A live item is detached from the anchor so moving parentObj for the next
						// segment no longer carries it, then parked and marked inactive.
						qHurdle[sm].hurdle[i].itemObj[j].transform.parent = null;
						qHurdle[sm].hurdle[i].itemObj[j].transform.position = posStart;
						qHurdle[sm].hurdle[i].itemObj[j].itemActive = false;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Parks all active members of all six food groups of queue sm, detaching them from the anchor
	/// as resetHurdles123 does for obstacles.
	/// </summary>
	private void resetFood(int sm){
		for(int f = 0; f < foodGrpCnt; f++){
			for(int g = 0; g < qHurdle[sm].foodGrp[f].itemObj.Count; g++){
				if(qHurdle[sm].foodGrp[f].itemObj[g].itemActive){
					qHurdle[sm].foodGrp[f].itemObj[g].transform.parent = null;
					qHurdle[sm].foodGrp[f].itemObj[g].transform.position = posStart;
					qHurdle[sm].foodGrp[f].itemObj[g].itemActive = false;
				}
			}					
		}
	}
	
	/// <summary>
	/// Queue 2 machine, the same sequence as runHurdlesSM1 using the SM2 flags and introSM2.
	/// </summary>
	private void runHurdlesSM2(){
		switch(SM2_STATE){
			case IDLE:
				if(startHurdlesSM2){
					introSM2done = false;
					StartCoroutine("introSM2");
					SM2_STATE = INTRO;
				}
				
				break;
				
			case INTRO:
				if(introSM2done){
					SM2_STATE = WAIT;
				}else{
					SM2_STATE = INTRO;
				}
				break;
				
			case WAIT:
				if(hurdleSM2done = true){
					firstIntroSM2Chars = false;
					startHurdlesSM2 = false;
					SM2_STATE = IDLE;
				}
				
				break;
			case COLLISION:
				break;
			
		}
	}

	/// <summary>
	/// Queue 2 counterpart of introSM1: same style cycle and level-end rule, using queue 1's pools,
	/// introPosSM2 and BgWorld's currSM2styleId.
	/// </summary>
	private IEnumerator introSM2(){
		int start = 0;
		int end = 0;
		
		//controls frequency of characters and empty spaces in each box----------------------
		// controls frequency of characters and obstacles rows
		float bgOffset = 0f;
		float ep1z = 0f;
		int col0NumCnt = 0;
		int col1NumCnt = 0;
		int col2NumCnt = 0;
		int col3NumCnt = 0;
		int col4NumCnt = 0;
		int bgStyleId = 0;
		int bgStyleType = 0;
		Vector3 hurdOff0_r = new Vector3(0f, 0f, 0f);
		Vector3 hurdOff1_l = new Vector3(0f, 0f, 0f);	
		int hurdDir = 0;
		
		//level End
		if(levelEnd){
			currSM2styleId = GameStyles.EMPTYHDL;
		}else if(StripCount > (gameDb.getLevelEnd() / 2)){
			currSM2styleId = 0;
			levelEnd = true;
		}else{
			// Reads the same spclBoxCnt as introSM1, so with queues alternating, queue 2 takes the
			// step after the one queue 1 just used.
			if(spclBoxCnt == 0){
				spclBoxCnt++;
				start = 24;		// 24 --> 29
				end = 29;
				
			}else if(spclBoxCnt == 1){
				spclBoxCnt += 1;
				start = 1;		// 1 --> 15
				end = 15;
				
			}else if(spclBoxCnt == 2){
				spclBoxCnt += 1;
				start = 16;		// 16 --> 17
				end = 17;

			}else if(spclBoxCnt == 3){
				spclBoxCnt += 1;
				start = 1;		// 1 --> 15
				end = 15;
				
			}else if(spclBoxCnt == 4){
				spclBoxCnt++;
				start = 18;		// 18 --> 23
				end = 23;

			}
			else if(spclBoxCnt == 5){
				spclBoxCnt += 1;
				start = 1;		// 1 --> 15
				end = 15;
				
			}else if(spclBoxCnt == 6){
				spclBoxCnt += 1;
				start = 30;		// 30 --> 35
				end = 35;
				
			}else if(spclBoxCnt == 7){
				spclBoxCnt += 1;
				start = 1;		// 1 --> 15
				end = 15;
				
			}else if(spclBoxCnt == 8){
				spclBoxCnt += 1;
				start = 16;		// 16 --> 17
				end = 17;
				
			}else if(spclBoxCnt == 9){
				spclBoxCnt = 0;
				start = 1;		// 1 --> 15
				end = 15;
				
			}
			// Same inclusive draw as introSM1: start + 0 through start + (end - start).
			currSM2styleId = UnityEngine.Random.Range(0, end - start + 1) + start;
			boxCnt++;
		}
		
		//--------------------------states how empty characters and hurdle consist of----------------
		bgStyleId = BgWorld.instance.currSM2styleId;
		bgStyleType = BgWorld.instance.gs.BgStyleObj[bgStyleId].getStyleType();
		// Direction for queue 2 is taken from BgWorld's queue 2 style.
		hurdDir = BgWorld.instance.gs.BgStyleObj[bgStyleId].getHurdleDir();
		currSM2styleName = gs.StyleObj[currSM2styleId].getStyleName();		
		
		col0NumCnt = gs.StyleObj[currSM2styleId].getNumChars(0);
		col1NumCnt = gs.StyleObj[currSM2styleId].getNumChars(1);
		col2NumCnt = gs.StyleObj[currSM2styleId].getNumChars(2);
		col3NumCnt = gs.StyleObj[currSM2styleId].getNumChars(3);
		col4NumCnt = gs.StyleObj[currSM2styleId].getNumChars(4);
		
		// Parks queue 1's items, the second queue in index terms, before placing the new segment.
		resetHurdles(1);
		yield return 0;

		resetFood(1);
		yield return 0;
		
		// Snapshot of the intro position; it becomes the anchor position passed to every column.
		bgPosSM2 = introPosSM2;
		if(col0NumCnt > 0){
			introduceChars123(1, 0, currSM2styleId, bgPosSM2, hurdDir, hurdOff0_r, hurdOff1_l);
		}
		
		yield return 0;
		if(col1NumCnt > 0){
			introduceChars123(1, 1, currSM2styleId, bgPosSM2, hurdDir, hurdOff0_r, hurdOff1_l);
		}
		
		yield return 0;
		if(col2NumCnt > 0){
			introduceChars123(1, 2, currSM2styleId, bgPosSM2, hurdDir, hurdOff0_r, hurdOff1_l);
		}
		
		yield return 0;
		if(col3NumCnt > 0){
			introduceChars123(1, 3, currSM2styleId, bgPosSM2, hurdDir, hurdOff0_r, hurdOff1_l);
		}
		
		yield return 0;
		if(col4NumCnt > 0){
			introduceChars123(1, 4, currSM2styleId, bgPosSM2, hurdDir, hurdOff0_r, hurdOff1_l);
		}
		
		// Lets runHurdlesSM2 leave INTRO on its next pass.
		introSM2done = true;
	}
	
	/// <summary>
	/// Places every item of one style column for queue SM: for each entry it reads the item
	/// parameters, works out a lane x and z band, positions the anchor at bgpos, then parents the
	/// matching pooled object under the anchor at a local position and marks it active.
	/// </summary>
	private void introduceChars123(int SM, int col, int style, Vector3 bgpos, int hurdDir, Vector3 hurdOff0_r, Vector3 hurdOff1_l){
		//empty Hurdle creation creates its own list per introoduction
		int[] chrParams = new int[3];
		
		int _type;
		float _unlocked;
		
		int r,c,objId,dir = 0;
		
		// Loop bound for this column; introSM callers skip the call when it is zero.
		int eHurdNumCnt = gs.StyleObj[style].getNumChars(col);
		
		float movex = 0f;
		float movey = 0;
		float movez =0f;
		float movezf = 0;
		
		Vector3 eHurdPos = new Vector3(0f, 0f, 0f);
		Vector3 eHurdOffPos = new Vector3(0f, 0f, 0f);
		Vector3 eHurdAng = new Vector3(0f, 0f, 0f);
		Vector3 eHurdOffAng = new Vector3(0f, 0f, 0f);
		
		int eHurdDir = 0;
		
		
		// Each iteration handles one item; the switch below picks the pooled object by the item's
		// type code.
		for(int i = 0; i < eHurdNumCnt; i++){
			//get parameters for empty character obj
			chrParams = gs.StyleObj[style].getChars(col, i);
			// Per-item position and angle offsets from the style, added to the base position and
			// angle below.
			eHurdOffPos = gs.StyleObj[style].getOff(col, i);
			eHurdOffAng = gs.StyleObj[style].getAng(col, i);
			
			// getChars has to return at least four values; r selects the lane x and c the z band.
			r = chrParams[0];		// row
			c = chrParams[1];		// col
			_type = chrParams[2];	// type
			objId = chrParams[3];	// objID
			
			// Only direction 4 sets lane, z band and base position; for other values movex,
			// movezf, eHurdPos and eHurdAng keep whatever earlier iterations left, starting from
			// zero.
			eHurdDir = hurdDir;

			if(eHurdDir == 4){
				// Band centre along z: with BgHeight 32, c = 0 gives 4 and c = 3 gives 3 * 8 + 4 =
				// 28.
				movezf = c * (BgHeight/4f) + (BgHeight/8f);
				// Rows outside 0 to 4 leave movex at its previous value.
				if(r == 0){
					movex = leftLx;
				}else if(r == 1){
					movex = sublLx;
				}else if(r == 2){
					movex = middleLx;
				}else if(r == 3){
					movex = subrLx;
				}else if(r == 4){
					movex = rightLx;
				}
				// Base position is the offset argument, which both intro coroutines pass as zero,
				// so in practice the style offset alone is added next.
				eHurdPos = hurdOff0_r;
				eHurdAng = new Vector3(0f, 0f, 0f);
				dir = 4;
			}
			
			// Style offsets are added to the base; under direction 4 the base is reset each item,
			// so offsets do not build up.
			eHurdPos = eHurdPos + eHurdOffPos;
			eHurdAng = eHurdAng + eHurdOffAng;

			// Anchor is moved to the segment position before any placement, so the local positions
			// below resolve relative to bgpos.
			qHurdle[SM].parentObj.transform.position = bgpos;

			
			// Type codes come from HD; each box, special or empty box type has one pooled copy per
			// queue, so a style that lists the same type twice moves that single object twice and
			// only the last placement remains.
			switch(_type){
			
			case HD.BOX1:
				// Parented first so localPosition is relative to the anchor; eulerAngles is then
				// set in world space, so the anchor's own rotation does not affect the angle.
				qHurdle[SM].hurdle[PF.box1].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box1].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box1].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box1].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX2:
				qHurdle[SM].hurdle[PF.box2].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box2].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box2].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box2].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX3:
				qHurdle[SM].hurdle[PF.box3].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box3].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box3].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box3].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX4:
				qHurdle[SM].hurdle[PF.box4].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box4].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box4].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box4].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX5:
				qHurdle[SM].hurdle[PF.box5].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box5].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box5].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box5].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX6:
				qHurdle[SM].hurdle[PF.box6].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box6].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box6].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box6].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX7:
				qHurdle[SM].hurdle[PF.box7].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box7].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box7].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box7].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX8:
				qHurdle[SM].hurdle[PF.box8].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box8].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box8].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box8].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX9:
				qHurdle[SM].hurdle[PF.box9].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box9].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box9].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box9].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX10:
				qHurdle[SM].hurdle[PF.box10].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box10].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box10].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box10].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX11:
				qHurdle[SM].hurdle[PF.box11].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box11].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box11].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box11].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX12:
				qHurdle[SM].hurdle[PF.box12].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box12].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box12].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box12].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX13:
				qHurdle[SM].hurdle[PF.box13].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box13].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box13].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box13].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX14:
				qHurdle[SM].hurdle[PF.box14].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box14].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box14].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box14].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX15:
				qHurdle[SM].hurdle[PF.box15].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box15].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box15].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box15].itemObj[0].itemActive = true;
				
				break;	
			case HD.BOX16:
				qHurdle[SM].hurdle[PF.box16].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box16].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box16].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box16].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX17:
				qHurdle[SM].hurdle[PF.box17].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box17].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box17].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box17].itemObj[0].itemActive = true;
				
				break;
			case HD.BOX18:
				qHurdle[SM].hurdle[PF.box18].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.box18].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.box18].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.box18].itemObj[0].itemActive = true;
				
				break;
			
			// Empty box types follow the same pattern using PF slots 4 to 6.
			case HD.EMPTY_BOX1:
				qHurdle[SM].hurdle[PF.empty_box1].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.empty_box1].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.empty_box1].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.empty_box1].itemObj[0].itemActive = true;
				
				break;
			case HD.EMPTY_BOX2:
				qHurdle[SM].hurdle[PF.empty_box2].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.empty_box2].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.empty_box2].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.empty_box2].itemObj[0].itemActive = true;
				
				break;
			case HD.EMPTY_BOX3:
				qHurdle[SM].hurdle[PF.empty_box3].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.empty_box3].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.empty_box3].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.empty_box3].itemObj[0].itemActive = true;
				
				break;
			
			//--------------special spawning---------------
			
			
				case HD.SPECIAL_BOX1:
					// Special boxes use PF slots 7 and 8, one copy each.
					qHurdle[SM].hurdle[PF.special_box1].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
					qHurdle[SM].hurdle[PF.special_box1].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
					qHurdle[SM].hurdle[PF.special_box1].itemObj[0].transform.eulerAngles = eHurdAng;
					qHurdle[SM].hurdle[PF.special_box1].itemObj[0].itemActive = true;
					
					break;
				case HD.SPECIAL_BOX2:
					qHurdle[SM].hurdle[PF.special_box2].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
					qHurdle[SM].hurdle[PF.special_box2].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
					qHurdle[SM].hurdle[PF.special_box2].itemObj[0].transform.eulerAngles = eHurdAng;
					qHurdle[SM].hurdle[PF.special_box2].itemObj[0].itemActive = true;
					
					break;
				
			//--------------down obstacles---------------
			case HD.DOWN_OBSTACLES_0:
				// Down obstacles share slot 2 and select one of its 20 copies by the type's
				// number, so each numbered type maps to a fixed copy.
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[0].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_1:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[1].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[1].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[1].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[1].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_2:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[2].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[2].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[2].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[2].itemActive = true;
				
				break;
			// The fourth down obstacle keeps its bare code: HD gives 15 to FRUIT.
			case 15:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[3].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[3].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[3].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[3].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_4:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[4].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[4].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[4].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[4].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_5:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[5].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[5].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[5].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[5].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_6:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[6].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[6].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[6].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[6].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_7:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[7].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[7].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[7].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[7].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_8:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[8].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[8].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[8].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[8].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_9:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[9].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[9].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[9].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[9].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_10:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[10].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[10].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[10].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[10].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_11:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[11].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[11].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[11].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[11].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_12:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[12].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[12].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[12].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[12].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_13:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[13].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[13].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[13].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[13].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_14:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[14].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[14].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[14].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[14].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_15:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[15].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[15].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[15].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[15].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_16:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[16].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[16].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[16].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[16].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_17:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[17].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[17].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[17].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[17].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_18:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[18].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[18].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[18].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[18].itemActive = true;
				
				break;
			case HD.DOWN_OBSTACLES_19:
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[19].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[19].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[19].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.down_Obsatacles].itemObj[19].itemActive = true;
				
				break;
			
			//--------------up obstacles---------------
			case HD.UP_OBSTACLES_0:
				// Up obstacles share slot 3 with 20 copies, indexed the same way as the down
				// obstacles.
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[0].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_1:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[1].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[1].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[1].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[1].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_2:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[2].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[2].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[2].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[2].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_3:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[3].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[3].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[3].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[3].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_4:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[4].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[4].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[4].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[4].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_5:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[5].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[5].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[5].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[5].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_6:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[6].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[6].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[6].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[6].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_7:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[7].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[7].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[7].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[7].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_8:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[8].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[8].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[8].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[8].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_9:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[9].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[9].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[9].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[9].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_10:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[10].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[10].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[10].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[10].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_11:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[11].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[11].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[11].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[11].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_12:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[12].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[12].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[12].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[12].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_13:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[13].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[13].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[13].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[13].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_14:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[14].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[14].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[14].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[14].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_15:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[15].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[15].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[15].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[15].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_16:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[16].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[16].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[16].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[16].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_17:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[17].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[17].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[17].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[17].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_18:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[18].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[18].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[18].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[18].itemActive = true;
				
				break;
			case HD.UP_OBSTACLES_19:
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[19].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[19].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[19].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.up_Obsatacles].itemObj[19].itemActive = true;
				
				break;
				
			// The treasure box uses slot 0 with one copy.
			case HD.TREASURE_BOX:
				qHurdle[SM].hurdle[PF.treasurebox].itemObj[0].transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].hurdle[PF.treasurebox].itemObj[0].transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].hurdle[PF.treasurebox].itemObj[0].transform.eulerAngles = eHurdAng;
				qHurdle[SM].hurdle[PF.treasurebox].itemObj[0].itemActive = true;
				
				if(GameData.LoadSound() == "true"){
				}

				break;
				
			// Food cases place five members of one food group in a line: each FOOD type uses its
			// own group, from 0 for FOOD_LIN6 to 5 for FOOD_LIN4, and raises them 2.5 units above
			// the track.
			case HD.FOOD_LIN6:
				// Declared in this switch section and assigned in the later FOOD sections, which
				// C# allows because a switch block shares one scope.
				int fgNm = 5;
				movey = 2.5f;
				
				// Outer columns are nudged: column 0 by -0.2 and column 4 by +0.3, so row 0 in
				// column 0 lands at x = -2.8.
				if(col == 0){
					movex -= 0.2f;
				}else if(col == 4){
					movex += 0.3f;
				}
				
				// Under direction 4 each member steps 1.6 units along z; starting at band c = 2, z
				// runs 20, 21.6, 23.2, 24.8, 26.4.
				for(int j = 0; j < fgNm; j++){
					qHurdle[SM].foodGrp[0].itemObj[j].transform.parent = qHurdle[SM].parentObj.transform;
					qHurdle[SM].foodGrp[0].itemObj[j].transform.localPosition = new Vector3(movex, movey, movezf) + eHurdPos;
					qHurdle[SM].foodGrp[0].itemObj[j].transform.eulerAngles = eHurdAng;
					qHurdle[SM].foodGrp[0].itemObj[j].itemActive = true;
					// movezf is changed in place; under direction 4 the next item recomputes it,
					// so the step does not leak into the next placement.
					if(dir == 4){
						movezf += 1.6f;						
					}
				}
				
				
				break;
			//----------------food for obstacles----------
			case HD.FOOD_LIN5:
					
				// Same layout as FOOD_LIN6 using group 1; the remaining FOOD cases differ only in
				// group index.
				fgNm = 5;
				movey = 2.5f;
				
				if(col == 0){
					movex -= 0.2f;
				}else if(col == 4){
					movex += 0.3f;
				}
				for(int j = 0; j < fgNm; j++){
					qHurdle[SM].foodGrp[1].itemObj[j].transform.parent = qHurdle[SM].parentObj.transform;
					qHurdle[SM].foodGrp[1].itemObj[j].transform.localPosition = new Vector3(movex, movey, movezf) + eHurdPos;
					qHurdle[SM].foodGrp[1].itemObj[j].transform.eulerAngles = eHurdAng;
					qHurdle[SM].foodGrp[1].itemObj[j].itemActive = true;
				
					if(dir == 4){
						movezf += 1.6f;						
					}
				}
					
				break;
			case HD.FOOD_LIN0:
					
				fgNm = 5;
				movey = 2.5f;
				
				if(col == 0){
					movex -= 0.2f;
				}else if(col == 4){
					movex += 0.3f;
				}
				for(int j = 0; j < fgNm; j++){
					qHurdle[SM].foodGrp[2].itemObj[j].transform.parent = qHurdle[SM].parentObj.transform;
					qHurdle[SM].foodGrp[2].itemObj[j].transform.localPosition = new Vector3(movex, movey, movezf) + eHurdPos;
					qHurdle[SM].foodGrp[2].itemObj[j].transform.eulerAngles = eHurdAng;
					qHurdle[SM].foodGrp[2].itemObj[j].itemActive = true;				
					if(dir == 4){
						movezf += 1.6f;						
					}
				}
				
				break;
			
			case HD.FOOD_LIN1:
					
				fgNm = 5;
				movey = 2.5f;
				
				if(col == 0){
					movex -= 0.2f;
				}else if(col == 4){
					movex += 0.3f;
				}
				for(int j = 0; j < fgNm; j++){
					qHurdle[SM].foodGrp[3].itemObj[j].transform.parent = qHurdle[SM].parentObj.transform;
					qHurdle[SM].foodGrp[3].itemObj[j].transform.localPosition = new Vector3(movex, movey, movezf) + eHurdPos;
					qHurdle[SM].foodGrp[3].itemObj[j].transform.eulerAngles = eHurdAng;
					qHurdle[SM].foodGrp[3].itemObj[j].itemActive = true;
				
					if(dir == 4){
						movezf += 1.6f;						
					}
				
				}				
				
				break;
			
			case HD.FOOD_LIN3:
					
				fgNm = 5;
				movey = 2.5f;
				
				if(col == 0){
					movex -= 0.2f;
				}else if(col == 4){
					movex += 0.3f;
				}
				for(int j = 0; j < fgNm; j++){
					qHurdle[SM].foodGrp[4].itemObj[j].transform.parent = qHurdle[SM].parentObj.transform;
					qHurdle[SM].foodGrp[4].itemObj[j].transform.localPosition = new Vector3(movex, movey, movezf) + eHurdPos;
					qHurdle[SM].foodGrp[4].itemObj[j].transform.eulerAngles = eHurdAng;
					qHurdle[SM].foodGrp[4].itemObj[j].itemActive = true;
				
					if(dir == 4){
						movezf += 1.6f;						
					}
				}				
				
				break;
				
			case HD.FOOD_LIN4:
					
				fgNm = 5;
				movey = 2.5f;
				
				if(col == 0){
					movex -= 0.2f;
				}else if(col == 4){
					movex += 0.3f;
				}
				
				for(int j = 0; j < fgNm; j++){
					qHurdle[SM].foodGrp[5].itemObj[j].transform.parent = qHurdle[SM].parentObj.transform;
					qHurdle[SM].foodGrp[5].itemObj[j].transform.localPosition = new Vector3(movex, movey, movezf) + eHurdPos;
					qHurdle[SM].foodGrp[5].itemObj[j].transform.eulerAngles = eHurdAng;
					qHurdle[SM].foodGrp[5].itemObj[j].itemActive = true;
				
					if(dir == 4){
						movezf += 1.6f;						
					}
				}
				break;
			
			
			// Moves the EP marker under the anchor at the computed spot; unlike the other cases it
			// sets no itemActive flag, so resetHurdles and resetFood do not park it.
			case HD.EP:
				
				// Repeats the anchor placement done before the switch, leaving it at bgpos.
				qHurdle[SM].parentObj.transform.position = bgpos;
				
				// Once parented, the marker follows any later move of this queue's anchor.
				qHurdle[SM].EpObj.transform.parent = qHurdle[SM].parentObj.transform;
				qHurdle[SM].EpObj.transform.localPosition = new Vector3(movex, 0, movezf) + eHurdPos;
				qHurdle[SM].EpObj.transform.eulerAngles = eHurdAng;
				
				break;

			}
		}
	}
	
	
	/// <summary>
	/// Destroys both queues' pooled objects and leaves qHurdle[0] and qHurdle[1] null; intros and
	/// resets index these entries, so neither may run afterwards.
	/// </summary>
	public void NullObjects(){
		NullHurdles(0);
		NullHurdles(1);
	}
	
	/// <summary>
	/// Destroys each pooled obstacle and food member of queue sm, nulls the lists' first slots,
	/// then destroys the anchor and marker and drops the queue.
	/// </summary>
	private void NullHurdles(int sm){
		for(int i = 0; i < item_123_Prefab.Count; i++){
			for(int j = 0; j < NumPF[i]; j++){
				// The Unity null check skips copies that were already destroyed.
				if(qHurdle[sm].hurdle[i].itemObj[j] != null){
					Destroy(qHurdle[sm].hurdle[i].itemObj[j].gameObject);
				}
			}
		
			// Only the first item_123_Prefab.Count entries of the hurdle list are nulled; the
			// extra appended entries stay.
			if(qHurdle[sm].hurdle[i] != null){
				qHurdle[sm].hurdle[i] = null;
			}
		}

		// Food loops use each group's own member count rather than a fixed six.
		for(int f = 0; f < foodGrpCnt; f++){
			for(int g = 0; g < qHurdle[sm].foodGrp[f].itemObj.Count; g++){
				if(qHurdle[sm].foodGrp[f].itemObj[g] != null){
					Destroy(qHurdle[sm].foodGrp[f].itemObj[g].gameObject);
				}
			}	
			
			if(qHurdle[sm].foodGrp[f] != null){
				qHurdle[sm].foodGrp[f] = null;
			}	
				
		}
		
		
		// Destroying the anchor also destroys any still-parented children; those children were
		// already queued for destruction above.
		if(qHurdle[sm] != null){
			Destroy(qHurdle[sm].parentObj);
			Destroy(qHurdle[sm].EpObj);
			qHurdle[sm] = null;
		}
	}
	
	/// <summary>
	/// Calls Item.Reset on every pooled obstacle of queue sm; food members, the anchor and the
	/// marker are not touched here.
	/// </summary>
	private void ResetHurdles(int sm){
		
		for(int i = 0; i < item_123_Prefab.Count; i++){
			for(int j = 0; j < NumPF[i]; j++){
				if(qHurdle[sm].hurdle[i].itemObj[j] != null){
					qHurdle[sm].hurdle[i].itemObj[j].Reset();
				}
			}
		
		}
	
	}
}
