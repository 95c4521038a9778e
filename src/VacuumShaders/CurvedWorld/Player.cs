/*
 * Moves the player between three lanes on z (-5, 0 and 4) with the left and right keys. A static
 * reference lets other scripts find the player.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Player")]
	public class Player : MonoBehaviour {

		public static Player get;

		void Awake()
		{
			// Set in Awake so that other scripts' Start and Update can read Player.get; the last
			// instance to wake wins.
			get = this;
		}

		// Use this for initialization
		void Start () 
		{
			transform.position = Vector3.zero;
			newPos = transform.position;

			side = SIDE.Center;
		}

		Vector3 newPos;

		public enum SIDE
		{
			Left, Center, Right
		}
		SIDE side;
		
		// Update is called once per frame
		void Update () 
		{
			// Each press moves one lane; pressing left in the Left lane or right in the Right lane
			// does nothing.
			if(Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.A))
			{
				if(side == SIDE.Center)
				{
					newPos = new Vector3(0,0,-5);
					side = SIDE.Left;
				}
				else if(side == SIDE.Right)
				{
					newPos = new Vector3(0,0,0);
					side = SIDE.Center;
				}
			}
			else if(Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.D))
			{
				if(side == SIDE.Left)
				{
					newPos = new Vector3(0,0,0);
					side = SIDE.Center;
				}
				else if(side == SIDE.Center)
				{
					newPos = new Vector3(0,0,4);
					side = SIDE.Right;
				}
			}

			// Lerp with deltaTime * 10 closes about 17% of the gap per frame at 60 fps, so the
			// player eases in and never lands exactly. The target's x and y are 0, so those are
			// pulled to 0 as well.
			transform.position = Vector3.Lerp(transform.position, newPos, Time.deltaTime * 10);
		}

	}

}
