using UnityEngine;

/// <summary>
/// A pooled track object of GameWorld: a hurdle, food, box or pickup. GameWorld sets itemID and
/// itemActive as it places and clears it. itemKind, set on the prefab, says what the player's
/// running into it leads to.
/// </summary>
public class Item : MonoBehaviour {

	/// <summary>
	/// The Controller call an object leads to. HideObj to Sprint are pickups (tag "Item", through
	/// ItemGet); TreeWallRhino and RhinoBlast are rhino-only objects (tag "RhinoOnly", through
	/// RhinoAttackItemGet).
	/// </summary>
	public enum ItemKind{
		HideObj,
		Magnet,
		JumpDouble,
		Multiply,
		Sprint,
		TreeWallRhino,
		RhinoBlast
	}

	public ItemKind itemKind = ItemKind.HideObj;

	/// <summary>
	/// Seconds a Magnet, JumpDouble, Multiply or Sprint pickup lasts.
	/// </summary>
	public float duration = 10f;

	/// <summary>
	/// Run speed of a Sprint pickup.
	/// </summary>
	public float sprintSpeed = 16f;

	[HideInInspector]
	public int itemID;
	[HideInInspector]
	public bool itemActive = false;

	/// <summary>
	/// GameWorld's parking position for pooled items.
	/// </summary>
	private Vector3 posStart = new Vector3(-100f, -100f, -100f);

	/// <summary>
	/// Parks the item as GameWorld's clear does: unparented at the parking position and no longer
	/// placed, so the next intro can place it again.
	/// </summary>
	public void Reset(){
		transform.parent = null;
		transform.position = posStart;
		itemActive = false;
	}

	/// <summary>
	/// The player ran into this pickup: its power-up starts, and HideObj takes the pickup off the
	/// track. A HideObj pickup is only taken off.
	/// </summary>
	public void ItemGet(Collider col){
		switch(itemKind){
			case ItemKind.Magnet:
				Controller.instace.Magnet(duration);
				break;
			case ItemKind.JumpDouble:
				Controller.instace.JumpDouble(duration);
				break;
			case ItemKind.Multiply:
				Controller.instace.Multiply(duration);
				break;
			case ItemKind.Sprint:
				Controller.instace.Sprint(sprintSpeed, duration);
				break;
		}
		Controller.instace.HideObj(transform);
	}

	/// <summary>
	/// The player ran into this rhino-only object. A TreeWallRhino breaks only while the player
	/// dashes and is a hit otherwise; a RhinoBlast always breaks.
	/// </summary>
	public void RhinoAttackItemGet(Collider col){
		switch(itemKind){
			case ItemKind.TreeWallRhino:
				Controller.instace.TreeWallRhino(col);
				break;
			case ItemKind.RhinoBlast:
				Controller.instace.RhinoBlast(col);
				break;
		}
	}
}
