using UnityEngine;

/// <summary>
/// Breaks its object once enabled. The scene leaves it off on the intro rock and on rhino
/// obstacles, and Controller switches it on when the rock blasts or a dash smashes the obstacle.
/// The broken pieces are art; the object itself is destroyed, so Controller makes a new rock for
/// the next intro and GameWorld's clear makes a new pool copy of a smashed obstacle.
/// </summary>
public class ClickOrTapToExplode : MonoBehaviour {

	void OnEnable(){
		Destroy(gameObject);
	}
}
