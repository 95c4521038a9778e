using UnityEngine;
using UnityEngine.UI; //Add this line of code at the very top. This is needed for UI elements.

public class EventControl : MonoBehaviour {
	
	public Button Back, Next;
	public Toggle TutorialBut;

	
	// Use this for initialization
	void Start ()
	{
		Back.onClick.AddListener(() => {BackFunc();});
		Next.onClick.AddListener(()=>{NextFunc();});

		// A stored "false" unchecks the toggle; any other value keeps its Inspector state.
		if (GameData.LoadTutorial().Equals("false")) {
					TutorialBut.isOn = false;
		}
		// An empty value means no choice was saved yet, so it defaults to "true".
		if (GameData.LoadTutorial().Equals(string.Empty)){
			GameData.SaveTutorial("true");
			print ("flag=" + TutorialBut.isOn);
		}
	}

	public void Tutorial()
	{
		// Lowercased so the saved text matches the "false" string that Start compares against.
		GameData.SaveTutorial(TutorialBut.isOn.ToString().ToLower());
	}

	void BackFunc(){		
		Application.LoadLevel ("LevelScene");
	}

	void NextFunc(){
		gameDb.SetLoadScene("MyGamePlay");
		Application.LoadLevel("LoadScene");
	}

	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel ("LevelScene");
		}
		// Called every frame, so the current toggle state is saved continuously.
		Tutorial ();
	}
}
