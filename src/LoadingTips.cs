/*
 * Shows a random loading tip when the object starts: one of eight branches sets the Text on this
 * GameObject, and each branch also writes the same title into txt. Ids come in pairs with matching
 * messages, so each of the four tips has a two-in-eight chance of showing.
 */
using UnityEngine;
using UnityEngine.UI;
public class LoadingTips : MonoBehaviour {
	private Text msg;
	public Text txt;
	// Use this for initialization
	void Start () {
		msg = GetComponent<Text> ();
		// Integer Random.Range excludes the maximum, so id runs from 0 to 7.
		int id = Random.Range (0, 8);
		if (id == 0) {

			msg.text = "Please Like Our Page In Facebook ";
			txt.text = "Jumbo Run";
			
		} else if (id == 1) {
			
			msg.text = "Please Like Our Page In Facebook";
			txt.text = "Jumbo Run";
			
		} else if (id == 2) {
			
			msg.text = "Thanks for Downloading Our Game ";
			txt.text = "Jumbo Run";
			
		} else if (id == 3) {
			
			msg.text = "Thanks for Downloading Our Game";
			txt.text = "Jumbo Run";
			
		} else if (id == 4) {
			
			msg.text = "Please Download Our Other Games";
			txt.text = "Jumbo Run";
			
		} 
		else if (id == 5) {
			
			msg.text = "Please Download Our Other Games";
			txt.text = "Jumbo Run";
			
		}
		else if (id == 6) {

			msg.text = "Please Rate Our Game If You Like";
			txt.text = "Jumbo Run";
			
		} 
		else if (id == 7) {
			
			msg.text = "Please Rate Our Game If You Like";
			txt.text = "Jumbo Run";
			
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
