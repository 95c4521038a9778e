using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Fields are set in the Inspector. No code in this class reads them.
/// </summary>
public class infoCube : MonoBehaviour {

	public GameObject cube;
	public Button left,right;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
