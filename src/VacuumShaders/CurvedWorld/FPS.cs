/*
 * Counts frames and, every half second of real time, divides them by the elapsed time into the
 * static fps, which OnGUI draws rounded to two decimals.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/FPS")]
	public class FPS : MonoBehaviour 
	{

		// Use this for initialization
		void Start () 
		{
			lastInterval = Time.realtimeSinceStartup;
			frames = 0;
		}

		float lastInterval; // Last interval end time
		int frames = 0; // Frames over current interval

		public static float fps = 0;

		void OnGUI () 
		{  
			GUI.Label( new Rect(10, 10, 100, 20), (Mathf.Round(fps * 100) / 100).ToString() + " fps");
		}  

		void Update () 
		{
			++frames;

			// realtimeSinceStartup ignores Time.timeScale, so the reading holds during slow motion
			// or pause.
			float timeNow = Time.realtimeSinceStartup; 

			if(timeNow > lastInterval + 0.5f)
			{
				// For example, 31 frames over 0.52 s gives about 59.6.
				fps = frames / (timeNow - lastInterval); 
				frames = 0;
				lastInterval = timeNow;   
			}
		}
	}

}
