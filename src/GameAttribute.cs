using UnityEngine;

/// <summary>
/// The state of one run: whether it is playing or paused, its speed, lives, coins and distance,
/// where its intro stands, and its per-run counts. Starts a new run (Reset) and revives one
/// (Relife).
/// </summary>
public class GameAttribute : MonoBehaviour {

	public static GameAttribute gameAttribute;

	/// <summary>
	/// Set in the Inspector: the speed a run starts from and the lives it starts with.
	/// </summary>
	public float starterSpeed;
	public int life;
	/// <summary>
	/// While set, HitObstacle takes no life.
	/// </summary>
	public bool ageless;

	[HideInInspector]
	public float speed;
	[HideInInspector]
	public float coin;
	[HideInInspector]
	public float decCoin;
	[HideInInspector]
	public float dummyCoin;
	[HideInInspector]
	public float distance;
	[HideInInspector]
	public float rhinoDistance;
	
	[HideInInspector]
	public bool pause;
	[HideInInspector]
	public bool isPlaying;
	[HideInInspector]
	public bool PowerUpActive;
	[HideInInspector]
	public bool startupps;
	[HideInInspector]
	public bool doubleJump;
	
	/// <summary>
	/// Controller's intro steps: intro1 is the camera flight, intro2 the rock blast and the first
	/// stretch of running. The run proper starts once intro2Complete is set.
	/// </summary>
	[HideInInspector]
	public bool intro1Start;
	[HideInInspector]
	public bool intro1Complete;
	[HideInInspector]
	public bool intro2Start;
	[HideInInspector]
	public bool intro2Complete;
	/// <summary>
	/// 0 until the intro music has played once in this scene.
	/// </summary>
	[HideInInspector]
	public int introPathCount;
	
	/// <summary>
	/// Set by Reset and Relife so the track queues clear and are laid again; GameWorld clears it
	/// once both queues are idle.
	/// </summary>
	[HideInInspector]
	public bool hurdlesReset;
	[HideInInspector]
	public bool setNoHurdleStrip;
	/// <summary>
	/// The lane the player holds: left 1, right 2, middle 3.
	/// </summary>
	[HideInInspector]
	public int CurStand;
	/// <summary>
	/// Set by Relife, so Controller.Reset drops the player in instead of starting over.
	/// </summary>
	[HideInInspector]
	public bool relifeEnabled;
	[HideInInspector]
	public bool reviveClicked;
	
	// per-run counts
	[HideInInspector]
	public int sharpCount;
	[HideInInspector]
	public int stoneCount;
	[HideInInspector]
	public int fallTreeCount;
	[HideInInspector]
	public int fireCount;
	[HideInInspector]
	public int wolfCount;
	[HideInInspector]
	public int beeCount;
	[HideInInspector]
	public int smashCount;
	[HideInInspector]
	public int shieldCount;
	[HideInInspector]
	public int nutroCount;
	[HideInInspector]
	public int slowCount;
	
	private int starterLife;
	
	/// <summary>
	/// Set up in Awake, so Controller.Start already reads the starting speed.
	/// </summary>
	void Awake () {
		gameAttribute = this;
		starterLife = life;
		NewRun();
	}
	
	/// <summary>
	/// Distance counts up while the player runs: after the intro, not paused, not over.
	/// </summary>
	void Update () {
		if (isPlaying && !pause && life > 0 && intro2Complete) {
			distance += speed * Time.deltaTime;
		}
	}
	
	/// <summary>
	/// The values a run starts from. introPathCount is kept, so later intros start the music
	/// further in.
	/// </summary>
	void NewRun () {
		speed = starterSpeed;
		life = starterLife;
		coin = 0;
		decCoin = 0;
		dummyCoin = 0;
		distance = 0;
		rhinoDistance = 0;
		
		isPlaying = true;
		PowerUpActive = false;
		startupps = false;
		doubleJump = false;
		
		intro1Start = true;
		intro1Complete = false;
		intro2Start = true;
		intro2Complete = false;
		
		relifeEnabled = false;
		reviveClicked = false;
		
		sharpCount = 0;
		stoneCount = 0;
		fallTreeCount = 0;
		fireCount = 0;
		wolfCount = 0;
		beeCount = 0;
		smashCount = 0;
		shieldCount = 0;
		nutroCount = 0;
		slowCount = 0;
	}
	
	/// <summary>
	/// While paused, Controller moves nothing and the distance stands still.
	/// </summary>
	public void Pause (bool p) {
		pause = p;
	}
	
	/// <summary>
	/// Starts a new run after Restart or Retry: the run values go back to their start, the speed
	/// steps with them, the track is laid again and the player goes back to the start for the
	/// intro.
	/// </summary>
	public void Reset () {
		NewRun();
		GameController.instace.countAddSpeed = -1;
		CameraFollow.instace.stopFollow = false;
		hurdlesReset = true;
		GameWorld.instance.Reset();
		Controller.instace.Reset();
	}
	
	/// <summary>
	/// The revive: a life back and the run plays on with its distance (its coins were banked at the
	/// game over). Controller.Reset drops the player in at the start of the track, which is laid
	/// again, and clears its box count and the camera follow; the second intro runs again so the
	/// camera picks the player up.
	/// </summary>
	public void Relife () {
		life++;
		isPlaying = true;
		relifeEnabled = true;
		intro2Start = true;
		intro2Complete = false;
		CameraFollow.instace.stopFollow = false;
		hurdlesReset = true;
		GameWorld.instance.Reset();
		Controller.instace.Reset();
	}
	
	public void ActiveShakeCamera () {
		CameraFollow.instace.ActiveShake();
	}
}
