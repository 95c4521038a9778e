/*
 * Keeps a UI toggle matched to a saved sound setting held as the string "true" or "false". Start
 * turns an empty setting into "true" and sets the toggle from it. sounds flips the saved value,
 * and also updates Controller and SoundManager when GameScreen is set.
 */
using UnityEngine;

public class soundScript : MonoBehaviour
{

		private string soundEnable = "true";
		void Start(){
				if (GameData.LoadSound() == string.Empty) {
						GameData.SaveSound ("true");
				
		
		
				}
				print ("GameData.LoadSound ()  = " + GameData.LoadSound ());

				sound.value = false;

				if (GameData.LoadSound () == "true") {
						
						sound.value = true;
				}
		
		}
		public bool GameScreen;
		public UIToggle sound;

		public void sounds()
		{
				
				soundEnable = GameData.LoadSound ();
				print ("soundEnable = " + soundEnable);

				// Any saved value other than "true" counts as off, so it is switched to "true".
				if (soundEnable == "true") {
						GameData.SaveSound ("false");
						if (GameScreen) {
								Controller.instace.soundEnable = "false";
								SoundManager.instance.soundEnable = "false";
						}
						print ("sound2 " + GameData.LoadSound ());

				} else {
						
						GameData.SaveSound ("true");
						if (GameScreen) {
								Controller.instace.soundEnable = "true";
								SoundManager.instance.soundEnable = "true";
						}
						print ("sound3 " + GameData.LoadSound ());
				}
		}
		
}
