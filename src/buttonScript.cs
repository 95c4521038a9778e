/*
 * Drives the main-menu animations by setting Animator bools. Play slides the level screen in and
 * tucks the drawer and exit buttons away; the NGUI close button reverses this. Each of the three
 * drawer buttons toggles its own open state, closes any other open drawer and moves the play
 * button with it. Update watches the level screen's base layer and turns its InputHandler on only
 * when the slide-in is nearly finished, and off after the slide-out. Escape quits.
 */
using UnityEngine;
using UnityEngine.UI;
public class buttonScript : MonoBehaviour {

	private AnimatorStateInfo currentBaseState;
	public Button Playbut;
	private Animator playButAnim;
	public Button Exitbut;
	private Animator exitButAnim;
	public Button[] drawerBut;
	private Animator[] drawerButAnim;
	public GameObject levelScreen;
	private Animator levelScreenAnim;
	/// <summary>
	/// Hashes of full state paths, compared in Update against the current base-layer state's
	/// nameHash.
	/// </summary>
	static  int leftToRight = Animator.StringToHash("Base Layer.leftToRight ");
	static  int rightToLeft = Animator.StringToHash("Base Layer.rightToLeft");
	public UIButton levelClose;
	public Button exit;

	/// <summary>
	/// The InputHandler on the level screen; it is enabled only while that screen is fully shown.
	/// </summary>
	InputHandler input;
	
	// Use this for initialization
	void  Start ()
	{

		levelScreenAnim = levelScreen.GetComponent<Animator> ();
		playButAnim = Playbut.GetComponent<Animator> ();

		exitButAnim = Exitbut.GetComponent<Animator> ();

		// Left disabled at the end, so the level screen ignores input until Update sees the
		// slide-in finish.
		input = levelScreen.GetComponent<InputHandler> ();
		input.enabled = true;		
		input.enabled = false;
		
		// Animators are cached in the same order as drawerBut, so index i in one array matches
		// index i in the other.
		drawerButAnim = new Animator[drawerBut.Length];
		for (int i = 0; i < drawerBut.Length; i++)
				drawerButAnim [i] = drawerBut [i].GetComponent<Animator> ();

		//AddClickEvent
		
		Playbut.onClick.AddListener(()=> PlayButClick());
		
		// Requires drawerBut to hold at least three buttons, or this throws
		// IndexOutOfRangeException.
		drawerBut[0].onClick.AddListener(()=> drawerBut1Click());
		drawerBut[1].onClick.AddListener(()=> drawerBut2Click());
		drawerBut[2].onClick.AddListener(()=> drawerBut3Click());

		exit.onClick.AddListener(()=> exitClick());

		// EventDelegate.Set replaces any handlers already on the NGUI button with CloseButClick
		// alone.
		EventDelegate.Set (levelClose.onClick, new EventDelegate.Callback (CloseButClick));
	}

	public void clickUrl(string url){
		Application.OpenURL (url);
	}
	
	/// <summary>
	/// Moves the play button from centre to top and starts the level screen's left slide. It also
	/// sends every drawer button and the exit button into their downin state.
	/// </summary>
	void PlayButClick()
	{
		playButAnim.SetBool ("centerTop", true);
		playButAnim.SetBool ("topCenter", false);
		
		playButAnim.SetBool ("down", false);
		playButAnim.SetBool ("up", false);
		
		// Input stays off during the slide; Update turns it on once the leftToRight state passes
		// 95%.
		input.enabled = false;
		
		levelScreenAnim.SetBool ("left", true);
		levelScreenAnim.SetBool ("right", false);
		
		
		// Clearing up and down here closes any drawer that was open, so the drawers always start
		// from a known state.
		for (int i = 0; i < drawerBut.Length; i++) {
			drawerButAnim [i].SetBool ("upin", false);
			drawerButAnim [i].SetBool ("downin", true);
			
			drawerButAnim [i].SetBool ("down", false);
			drawerButAnim [i].SetBool ("up", false);
		}
		
		exitButAnim.SetBool ("upin", false);
		exitButAnim.SetBool ("downin", true);
		
		exitButAnim.SetBool ("down", false);
		exitButAnim.SetBool ("up", false);
		
	}
	
	/// <summary>
	/// Mirrors PlayButClick: the play button returns to centre, the screen slides right and the
	/// drawers and exit come back in with upin. The handler is reset before being disabled.
	/// </summary>
	void CloseButClick()
	{
		playButAnim.SetBool ("centerTop", false);
		playButAnim.SetBool ("topCenter", true);
		
		playButAnim.SetBool ("down", false);
		playButAnim.SetBool ("up", false);
		input.reset ();
		input.enabled = false;
		
		levelScreenAnim.SetBool ("left", false);
		levelScreenAnim.SetBool ("right", true);

		// As in PlayButClick, each drawer's up and down flags are cleared so no drawer stays open.
		for (int i = 0; i < drawerBut.Length; i++) {
			drawerButAnim [i].SetBool ("upin", true);
			drawerButAnim [i].SetBool ("downin", false);
			
			drawerButAnim [i].SetBool ("down", false);
			drawerButAnim [i].SetBool ("up", false);
		}

		exitButAnim.SetBool ("upin", true);
		exitButAnim.SetBool ("downin", false);
		
		exitButAnim.SetBool ("down", false);
		exitButAnim.SetBool ("up", false);
	}
	
	/// <summary>
	/// Toggles the first drawer. If it is closed, it opens, any other open drawer is raised and the
	/// play button moves down. If it is open, it and the play button go back up. For example, with
	/// drawer 1 open, a click here opens drawer 0, raises drawer 1 and keeps the play button down.
	/// </summary>
	void drawerBut1Click()
	{
		if (!drawerButAnim [0].GetBool ("down")) {
			for (int i = 0; i < drawerBut.Length; i++) {
				if (i == 0) {
					drawerButAnim [i].SetBool ("down", true);
					drawerButAnim [i].SetBool ("up", false);
					
				} else {
					if (drawerButAnim [i].GetBool ("down")) {
						drawerButAnim [i].SetBool ("down", false);
						drawerButAnim [i].SetBool ("up", true);
					}
				}
				// The in-flags are cleared on every drawer, so the open and close states decide
				// what the animator shows.
				drawerButAnim [i].SetBool ("downin", false);
				drawerButAnim [i].SetBool ("upin", false);
			}
			playButAnim.SetBool ("down", true);
			playButAnim.SetBool ("up", false);
			playButAnim.SetBool ("centerTop", false);
			playButAnim.SetBool ("topCenter", false);

		} else if(drawerButAnim [0].GetBool ("down")) {
			drawerButAnim [0].SetBool ("down", false);
			drawerButAnim [0].SetBool ("up", true);
			drawerButAnim [0].SetBool ("upin", false);
			drawerButAnim [0].SetBool ("downin", false);

			playButAnim.SetBool ("down", false);
			playButAnim.SetBool ("up", true);
			playButAnim.SetBool ("centerTop", false);
			playButAnim.SetBool ("topCenter", false);
		}

	}


	/// <summary>
	/// Same toggle as drawerBut1Click, acting on the drawer at index 1.
	/// </summary>
	void drawerBut2Click()
	{
		if (!drawerButAnim [1].GetBool ("down")) {
			for (int i = 0; i < drawerBut.Length; i++) {
				if (i == 1) {
					drawerButAnim [i].SetBool ("down", true);
					drawerButAnim [i].SetBool ("up", false);
					
				} else {
					if (drawerButAnim [i].GetBool ("down")) {
						drawerButAnim [i].SetBool ("down", false);
						drawerButAnim [i].SetBool ("up", true);
					}
				}
				drawerButAnim [i].SetBool ("downin", false);
				drawerButAnim [i].SetBool ("upin", false);
			}
			playButAnim.SetBool ("down", true);
			playButAnim.SetBool ("up", false);
			playButAnim.SetBool ("centerTop", false);
			playButAnim.SetBool ("topCenter", false);

		} else if(drawerButAnim [1].GetBool ("down")) {
			drawerButAnim [1].SetBool ("down", false);
			drawerButAnim [1].SetBool ("up", true);
			drawerButAnim [1].SetBool ("downin", false);
			drawerButAnim [1].SetBool ("upin", false);

			playButAnim.SetBool ("down", false);
			playButAnim.SetBool ("up", true);
			playButAnim.SetBool ("centerTop", false);
			playButAnim.SetBool ("topCenter", false);
		}
	}

	/// <summary>
	/// Same toggle as drawerBut1Click, acting on the drawer at index 2.
	/// </summary>
	void drawerBut3Click()
	{
		if (!drawerButAnim [2].GetBool ("down")) {
			for (int i = 0; i < drawerBut.Length; i++) {
				if (i == 2) {
					drawerButAnim [i].SetBool ("down", true);
					drawerButAnim [i].SetBool ("up", false);
					
				} else {
					if (drawerButAnim [i].GetBool ("down")) {
						drawerButAnim [i].SetBool ("down", false);
						drawerButAnim [i].SetBool ("up", true);
					}
				}
				drawerButAnim [i].SetBool ("downin", false);
				drawerButAnim [i].SetBool ("upin", false);
			}
			playButAnim.SetBool ("down", true);
			playButAnim.SetBool ("up", false);
			playButAnim.SetBool ("centerTop", false);
			playButAnim.SetBool ("topCenter", false);
		} else if (drawerButAnim [2].GetBool ("down")) {
			drawerButAnim [2].SetBool ("down", false);
			drawerButAnim [2].SetBool ("up", true);
			drawerButAnim [2].SetBool ("downin", false);
			drawerButAnim [2].SetBool ("upin", false);
			
			playButAnim.SetBool ("down", false);
			playButAnim.SetBool ("up", true);
			playButAnim.SetBool ("centerTop", false);
			playButAnim.SetBool ("topCenter", false);
		}
	}	

	/// <summary>
	/// Forces the first drawer open without touching the other drawers or the play button.
	/// </summary>
	public void infoButReset()
	{
		drawerButAnim [0].SetBool ("down", true);
		drawerButAnim [0].SetBool ("up", false);
	}
	
	/// <summary>
	/// Forces the second drawer open, leaving the rest unchanged.
	/// </summary>
	public void SettingButReset()
	{
		drawerButAnim [1].SetBool ("down", true);
		drawerButAnim [1].SetBool ("up", false);
	}
	
	/// <summary>
	/// Forces the third drawer open, leaving the rest unchanged.
	/// </summary>
	public void ConnectButReset()
	{
		drawerButAnim [2].SetBool ("down", true);
		drawerButAnim [2].SetBool ("up", false);
	}

	/// <summary>
	/// Application.Quit has no effect inside the Unity editor.
	/// </summary>
	void exitClick()
	{
		Application.Quit ();
	}

	// Update is called once per frame
	void  Update () {
			// Escape quits at any time, even while the level screen is showing.
			if (Input.GetKeyDown (KeyCode.Escape)) {
				exitClick ();
			}
			// Reads layer 0's state anew each frame, so the checks below react to the running
			// animation.
			currentBaseState = levelScreenAnim.GetCurrentAnimatorStateInfo(0);
			
			// normalizedTime above 0.95 means the slide is past 95%; the test stays true while the
			// state lasts, so enabled is set again every frame.
			if ( ((currentBaseState.nameHash == leftToRight) && 
			      (currentBaseState.normalizedTime > 0.95f)) )
			{
				input.enabled = true;
				print("sasa");
			}
			
			if ( ((currentBaseState.nameHash == rightToLeft) && 
			      (currentBaseState.normalizedTime > 0.95f)) )
			{
				input.enabled = false;
				print("sasa");
			}

	}
}
