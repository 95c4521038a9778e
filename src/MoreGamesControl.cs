using UnityEngine;

public class MoreGamesControl : MonoBehaviour {

	public GameObject[] List;
	// Use this for initialization
	void Start () {
		// Shows only the first entry, so List needs at least one element.
		List[0].SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
