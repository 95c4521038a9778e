/*
 * Shows a tip message picked by a stored index, waits waitTime seconds, then loads the scene whose
 * name gameDb supplied.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class LoadSceneAfter : MonoBehaviour {

	public float waitTime;
	public Text msg;
	string scene;
	private int rno;

	/// <summary>
	/// Unity runs this Start as a coroutine, so the yield below delays the scene load without
	/// blocking the frame.
	/// </summary>
	IEnumerator Start() {
		rno = gameDb.GetTipVal ();
		print ("gameDb.GetLoadScene(); "+gameDb.GetLoadScene());
		scene = gameDb.GetLoadScene ();
		// Indices 0 to 7 map in pairs to four messages; any other value leaves msg.text as it was.
		if (rno == 0) {
			msg.text = "Please Like Our Page In Facebook ";
		} else if (rno == 1) {
			msg.text = "Please Like Our Page In Facebook";
		} else if (rno == 2) {
			msg.text = "Thanks for Downloading Our Game ";
		} else if (rno == 3) {
			msg.text = "Thanks for Downloading Our Game";
		}else if (rno == 4) {
			msg.text = "Please Download Our Other Games";
		}else if (rno == 5) {
			msg.text = "Please Download Our Other Games";
		}else if (rno == 6) {
			msg.text = "Please Rate Our Game If You Like";
		}else if (rno == 7) {
			msg.text = "Please Rate Our Game If You Like";
		}
		yield return new WaitForSeconds (waitTime);
		Application.LoadLevel (scene);
	}
}
