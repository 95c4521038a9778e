using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Move Element")]
	public class MoveElement_Chunk : MonoBehaviour {

		// Use this for initialization
		void Start () 
		{
		
		}
		
		// Update is called once per frame
		void Update () 
		{
			// Every chunk scrolls by the shared move vector. Past x 110 it is handed back to
			// GameManager.
			transform.Translate(GameManager.moveVector * GameManager.get.speed * Time.deltaTime);
		}

		void FixedUpdate()
		{
			if(transform.position.x > 110)
			{
				GameManager.get.DestroyChunk(this);
			}
		}
	}
}
