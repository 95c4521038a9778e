/*
 * Sends a NavMesh agent to random points on the flat disc of radius 35 around the origin. It picks
 * a new point and speed whenever it nearly stops.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Agent")]
	public class Agent : MonoBehaviour 
	{
		NavMeshAgent navMeshAgent;

		/// <summary>
		/// Shared by every Agent, so setting it scales all agents' speeds at once.
		/// </summary>
		public static float mainSpeed = 1;
		float speed = 1;
		void Start () 
		{
			transform.position = Vector3.zero;

			navMeshAgent = GetComponent<NavMeshAgent>();

			Vector3 dest = Random.insideUnitSphere * 35;
			dest.y = 0;

			navMeshAgent.SetDestination(dest);

			speed = Random.Range(0.75f, 1.25f);
		}

		void FixedUpdate()
		{
			navMeshAgent.speed = speed * mainSpeed;

			// Below 0.2 covers both arriving and being stuck, so either case gets a fresh target.
			if(navMeshAgent.velocity.magnitude < 0.2f)
			{
				Vector3 dest = Random.insideUnitSphere * 35;
				dest.y = 0;

				navMeshAgent.SetDestination(dest);

				speed = Random.Range(0.75f, 1.25f);
			}
		}
	}
}
