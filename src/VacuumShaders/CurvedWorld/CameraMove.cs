/*
 * Moves the object along world axes while keys are held, at speed units per second, and keeps x
 * and z inside -20 to 20.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Camera Move")]
	public class CameraMove : MonoBehaviour 
	{

		public float speed = 1;

		// Use this for initialization
		void Start () 
		{
		
		}
		
		// Update is called once per frame
		void Update () 
		{
			if(Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
			{
				// Space.World makes A move toward -z whatever the object's rotation; opposite keys
				// held together cancel out.
				transform.Translate(new Vector3(0, 0, -1) * Time.deltaTime * speed, Space.World);

				// The clamp runs after the move. For example, at z = -19.9 a step of 0.5 gives
				// -20.4, which is reset to -20.
				if(transform.position.z < -20)
				{
					transform.position = new Vector3(transform.position.x, transform.position.y, -20);
				}
			}

			if(Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
			{
				transform.Translate(new Vector3(0, 0, 1) * Time.deltaTime * speed, Space.World);

				if(transform.position.z > 20)
				{
					transform.position = new Vector3(transform.position.x, transform.position.y, 20);
				}
			}

			// W and the up arrow move toward -x, while S and the down arrow move toward +x.
			if(Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
			{
				transform.Translate(new Vector3(-1, 0, 0) * Time.deltaTime * speed, Space.World);

				if(transform.position.x < -20)
				{
					transform.position = new Vector3(-20, transform.position.y, transform.position.z);
				}
			}

			if(Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
			{
				transform.Translate(new Vector3(1, 0, 0) * Time.deltaTime * speed, Space.World);

				if(transform.position.x > 20)
				{
					transform.position = new Vector3(20, transform.position.y, transform.position.z);
				}
			}
		}
	}

}
