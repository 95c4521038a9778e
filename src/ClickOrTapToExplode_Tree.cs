using UnityEngine;

/// <summary>
/// Breaks its tree once enabled. The scene leaves it off on tree and tree-wall obstacles, and
/// Controller switches it on when a dash smashes the tree or a rhino blast hits it. The broken
/// pieces are art; the object itself is destroyed, so GameWorld's clear makes a new pool copy.
/// </summary>
public class ClickOrTapToExplode_Tree : MonoBehaviour {

	void OnEnable(){
		Destroy(gameObject);
	}
}
