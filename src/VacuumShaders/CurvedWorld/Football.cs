/*
 * Kicks the ball away from anything not tagged Player, and puts it back above the centre if it
 * falls below y = -20.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Football")]
	public class Football : MonoBehaviour 
	{


		Rigidbody rb;

		// Use this for initialization
		void Start () 
		{
			rb = GetComponent<Rigidbody>();
		}

		void OnCollisionEnter(Collision collision)
		{
			// Adding two units of up to the unit push-away vector, then normalizing, aims the kick
			// mostly upward; its strength is random from 5 to 20.
			if(collision.gameObject.tag != "Player")
				rb.AddForce(((transform.position - collision.transform.position).normalized + Vector3.up * 2).normalized * Random.Range(5f,20f), ForceMode.Impulse);
		}

		void FixedUpdate()
		{
			if(transform.position.y<-20)
			{
				transform.position = new Vector3(Random.Range(-5f,5f), Random.Range(3f,7f), Random.Range(-5f,5f));
			}
		}
	}
}
