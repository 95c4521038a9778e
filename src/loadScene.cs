using UnityEngine;
using UnityEngine.UI;

public class loadScene : MonoBehaviour {

	public Button BoostNext;

	// Use this for initialization
	void Start () 
	{
		BoostNext.onClick.AddListener(() => {
			BoostNextFunc();
		});
	}
	
	/// <summary>
	/// Loads the "loading" scene when BoostNext is clicked.
	/// </summary>
	void BoostNextFunc()
	{
		Application.LoadLevel("loading");
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
