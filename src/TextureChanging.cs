/*
 * Declares an empty component with only an explicit parameterless constructor.
 */
using UnityEngine;

public class TextureChanging : MonoBehaviour {

	public TextureChanging() {
	}

}
