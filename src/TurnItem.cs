using UnityEngine;

/// <summary>
/// Sits on a turn wall's trigger and tells Controller which turn the wall leads into.
/// </summary>
public class TurnItem : MonoBehaviour {
	public TurnType turnTypeItem;
}
