using UnityEngine;

/// <summary>
/// The main menu level screen's own input: while enabled it follows the pointer from a press to
/// its release, as a drag across the screen. buttonScript enables it only once the screen has
/// slid in, and drops what it holds with reset() when the screen closes.
/// </summary>
public class InputHandler : MonoBehaviour {

	[HideInInspector]
	public bool dragging = false;
	[HideInInspector]
	public Vector2 dragStart;
	[HideInInspector]
	public Vector2 dragDelta;

	void Update(){
		if(Input.GetMouseButtonDown(0)){
			dragging = true;
			dragStart = Input.mousePosition;
			dragDelta = Vector2.zero;
		}else if(dragging && Input.GetMouseButton(0)){
			dragDelta = (Vector2)Input.mousePosition - dragStart;
		}

		if(Input.GetMouseButtonUp(0)){
			dragging = false;
		}
	}

	public void reset(){
		dragging = false;
		dragStart = Vector2.zero;
		dragDelta = Vector2.zero;
	}
}
