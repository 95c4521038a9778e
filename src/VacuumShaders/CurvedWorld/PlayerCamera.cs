using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Player Camera")]
	public class PlayerCamera : MonoBehaviour 
	{

		// Use this for initialization
		void Start () 
		{
		
		}
		
		// Update is called once per frame
		void Update () 
		{
			// Follows only the player's Z, eased at deltaTime*8. X and Y keep their scene
			// placement.
			Vector3 newPos = transform.position;
			newPos.z = Player.get.transform.position.z;
			transform.position = Vector3.Lerp(transform.position, newPos, Time.deltaTime * 8);
		}
	}
}
