using UnityEngine;

/// <summary>
/// The track under the player. Strips are laid one after another along +z, the first at this
/// object's position, each ahead of the player and the two queues taking turns as GameWorld's SM1
/// and SM2 do. For each strip BgWorld places the queue's track piece, picks the strip's style,
/// tells GameWorld where to lay the strip's hurdles and counts the strip in StripCount.
/// </summary>
public class BgWorld : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake, so Controller.Start and GameWorld's intros always find it.
	/// </summary>
	public static BgWorld instance;

	private const int SM1 = 0;
	private const int SM2 = 1;
	private int numQueueStrips = 2;

	/// <summary>
	/// The strip styles GameWorld reads through gs.BgStyleObj[id]: the kind of track piece (an ST
	/// code) and the direction its hurdles are laid out in.
	/// </summary>
	public class BgStyles{
		public BaseStyleBg[] BgStyleObj;
	}

	public class BaseStyleBg{
		private int styleType;
		private int hurdleDir;

		public BaseStyleBg(int type, int dir){
			styleType = type;
			hurdleDir = dir;
		}

		public int getStyleType(){
			return styleType;
		}

		public int getHurdleDir(){
			return hurdleDir;
		}
	}

	/// <summary>
	/// The straight strip, the only style: GameWorld lays hurdles out only for direction 4,
	/// straight ahead along +z.
	/// </summary>
	private const int STRAIGHT = 0;
	private const int DIR_STRAIGHT = 4;

	/// <summary>
	/// The track piece laid for each strip; a copy per queue is made in Start.
	/// </summary>
	public GameObject strip_Prefab;

	[HideInInspector]
	public int currlevel = 1;
	[HideInInspector]
	public int currSM1styleId;
	[HideInInspector]
	public int currSM2styleId;

	public BgStyles gs;

	/// <summary>
	/// GameWorld's BgHeight. GameWorld puts a hurdle row every BgHeight/4 and GameStyles uses rows
	/// up to 11, where every layout ends with its closing piece, so one layout runs over twelve rows,
	/// three BgHeight. A strip is that long, so the two queues' layouts never overlap, and a queue
	/// is laid again only once the player has left its last strip.
	/// </summary>
	private float BgHeight = 32f;
	private float stripLength;

	private GameObject[] strips;

	private Vector3 posStart = new Vector3(-100f, -100f, -100f);
	private Vector3 firstStripPos;
	private Vector3 nextStripPos;
	private int nextQueue = SM1;
	private bool introTaken = true;

	void Awake(){
		instance = this;

		currlevel = gameDb.getLevel();

		gs = new BgStyles();
		gs.BgStyleObj = new BaseStyleBg[]{
			new BaseStyleBg(ST.FOREST1_ST_ST_SML, DIR_STRAIGHT)
		};

		stripLength = 3 * BgHeight;
	}

	/// <summary>
	/// Makes one track piece per queue, parked like GameWorld's pool until its first strip.
	/// </summary>
	void Start(){
		strips = new GameObject[numQueueStrips];
		for(int q = 0; q < numQueueStrips; q++){
			GameObject o = (GameObject)Instantiate(strip_Prefab, posStart, Quaternion.identity);
			o.name = "Strip[" + q + "]";
			strips[q] = o;
		}

		firstStripPos = transform.position;
		nextStripPos = firstStripPos;
		nextQueue = SM1;
	}

	/// <summary>
	/// Runs on the fixed timestep like GameWorld. While a restart is pending (hurdlesReset, which
	/// GameWorld clears once both its queues are idle) the strips go back to the start. Otherwise,
	/// while the run is playing, the next strip is laid once the player is within one strip of its
	/// start, so there are always one to two strips ahead of the player.
	/// GameWorld takes a request (clears startIntroSMn) in one step and starts the intro, which
	/// reads StripCount, in its next step. introTaken is therefore the state seen one step earlier,
	/// so a strip is laid only after that next step and each intro reads its own strip's count.
	/// </summary>
	void FixedUpdate(){
		if(GameAttribute.gameAttribute.hurdlesReset){
			startStrips();
		}else if(GameAttribute.gameAttribute.isPlaying){
			if(introTaken && Controller.instace.transform.position.z >= nextStripPos.z - stripLength){
				layStrip();
			}
			introTaken = !GameWorld.instance.startIntroSM1 && !GameWorld.instance.startIntroSM2;
		}
	}

	/// <summary>
	/// Back to the first strip for a new run: the next strip is laid at the start on SM1, requests
	/// for the old track are dropped and StripCount starts again from 0.
	/// </summary>
	private void startStrips(){
		nextStripPos = firstStripPos;
		nextQueue = SM1;
		introTaken = true;
		GameWorld.instance.startIntroSM1 = false;
		GameWorld.instance.startIntroSM2 = false;
		GameWorld.instance.StripCount = 0;
	}

	/// <summary>
	/// Lays one strip on the next queue. The style id and the position are set before the start
	/// flag, because GameWorld's intro reads the style id as soon as it starts and the position two
	/// frames later.
	/// </summary>
	private void layStrip(){
		int q = nextQueue;

		strips[q].transform.position = nextStripPos;
		GameWorld.instance.StripCount++;

		if(q == SM1){
			currSM1styleId = STRAIGHT;
			GameWorld.instance.introPosSM1 = nextStripPos;
			GameWorld.instance.startIntroSM1 = true;
		}else{
			currSM2styleId = STRAIGHT;
			GameWorld.instance.introPosSM2 = nextStripPos;
			GameWorld.instance.startIntroSM2 = true;
		}

		nextStripPos.z += stripLength;
		nextQueue = (q == SM1) ? SM2 : SM1;
	}
}
