/*
 * Drives the level animation and its label. Start stores the static instance, stops the Animator
 * and shows LEVEL. Enable and Disable switch between the animated NXT LEVEL state and that rest
 * state.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelAnimateScript : MonoBehaviour {

	public Text lbl;

	public GameObject level;
	// Use this for initialization
	public static LevelAnimateScript instance;
	void Start () {
		instance = this;
		level.GetComponent<Animator> ().enabled = false;
		lbl.text = "LEVEL";
	}

	public void Enable(){
		level.GetComponent<Animator> ().enabled = true;
		lbl.text = "NXT LEVEL";
	}

	public void Disable(){
		level.GetComponent<Animator> ().enabled = false;
		lbl.text = "LEVEL";
	}
}
