/*
 * Makes one hidden clone of each tutorial prefab at start. On trigger contact with a tagged
 * object, it shows the matching clone and hides the rest, but only while the stored tutorial flag
 * reads "true" and lives remain. The oilBareel tag also stores "false". reset hides every clone.
 */
using UnityEngine;

public class newTutorial : MonoBehaviour {

	public GameObject[] lab;
	
	private bool visible;
	private int count;
	private GameObject[] ga;
	private int val;
	public static newTutorial instance;
	private Vector3 pos;
	// Use this for initialization
	void Start () {
		instance = this;
		// lab needs at least one entry, or this line throws.
		pos = lab[0].transform.position;
		ga = new GameObject[lab.Length];
				for (int i = 0; i < lab.Length; i++) {
			// Clones keep the order of lab, so the tag index chooses which one to show.
			ga [i] =(GameObject) Instantiate (lab [i], new Vector3 (0, 350, 0), Quaternion.identity);
			ga[i].active = false;
				}
	}
	
	
	void OnTriggerEnter(Collider col){
		// The flag is compared as a string, so only the exact text "true" enables the tutorial.
		if (GameData.LoadTutorial().Equals("true") && GameAttribute.gameAttribute.life > 0) {
									// The tags map to indices: RhinoFood 0, AchieveBarrel 1, box
									// 2, AchieveWoodSharp 3, oilBareel 4. If lab is shorter than
									// an index, the loop hides every clone and nothing shows. For
									// example, with three entries, oilBareel hides all of them.
									if (col.tag == "RhinoFood") {
										val = 0;
										for (int i = 0; i < lab.Length; i++) {
											if (val == i) {
												ga [val].active = true;
											} else {
												ga [i].active = false;
											}
										}
									}
									if (col.tag == "AchieveBarrel") {
										val = 1;
										for (int i = 0; i < lab.Length; i++) {
											if (val == i) {
												ga [val].active = true;
											} else {
												ga [i].active = false;
											}
										}
									}
									if (col.tag == "box") {
										val = 2;
										for (int i = 0; i < lab.Length; i++) {
											if (val == i) {
												ga [val].active = true;
											} else {
												ga [i].active = false;
											}
										}
									}
									if (col.tag == "AchieveWoodSharp") {
										val = 3;
										for (int i = 0; i < lab.Length; i++) {
											if (val == i) {
												ga [val].active = true;
											} else {
												ga [i].active = false;
											}
										}
									}
									if (col.tag == "oilBareel") {
										val = 4;
										print("val ="+val);
										for (int i = 0; i < lab.Length; i++) {
											if (val == i) {
												ga [val].active = true;
											} else {
												ga [i].active = false;
											}
										}
							// Writes "false" through GameData even when no clone was shown, since
							// it follows the loop unconditionally.
							GameData.SaveTutorial("false");
									}
					}
	}

	/// <summary>
	/// Hides every clone; ga is filled in Start, so calling this before Start throws.
	/// </summary>
	public void reset()
	{
		for (int i = 0; i < lab.Length; i++) {
			
				ga [i].active = false;
			
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
