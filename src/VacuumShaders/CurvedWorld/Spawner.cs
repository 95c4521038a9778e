/*
 * Starts spawnCount coroutines. Each waits a random 0 to 5 seconds, then creates one prefab: bunny
 * with chance 0.4, bear 0.4 and hellephant 0.2.
 */
using UnityEngine;
using System.Collections;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Spawner")]
	public class Spawner : MonoBehaviour {


		public GameObject bunny;
		public GameObject bear;
		public GameObject hellephant;

		public int spawnCount = 1;
		// Use this for initialization
		void Start () 
		{
			for(int i = 0; i < spawnCount; i++)
			{
				StartCoroutine(Spawn());
			}
		}

		IEnumerator Spawn()
		{
			yield return new WaitForSeconds(Random.Range(0f, 5f));

			// Values below 0.4 give a bunny, 0.4 up to 0.8 a bear, and the rest a hellephant.
			float val = Random.value;

			if(val < 0.4f)
			{
				Instantiate(bunny);
			}
			else if(val < 0.8f)
			{
				Instantiate(bear);
			}
			else
			{
				Instantiate(hellephant);
			}
		}


	}
}
