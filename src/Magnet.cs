/*
 * Sends each entered trigger tagged with one of the three food tags to Controller.HitCoin.
 */
using UnityEngine;

public class Magnet : MonoBehaviour
{
	void OnTriggerEnter(Collider col) 
	{				
		if(col.tag == "RabbitFood" || col.tag == "DeerFood" || col.tag == "RhinoFood")
		{
			Controller.instace.HitCoin(col.transform);
		}
	}
}
