/*
 * Routes each trigger this object enters to the shared Controller by tag. Fall, wall and
 * bridge-fall triggers count as obstacle hits, and food, RhinoOnly and Rhino triggers go to their
 * own handlers. Items collect themselves. Every trigger, matched or not, is then passed to the
 * achievement and mission counters.
 */
using UnityEngine;

public class RhinoCollision : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
	}
	
	void OnTriggerEnter(Collider col) 
	{
		if(col.tag == "Herofall")
		{
			Controller.instace.HitObstacle();
		}
		else if( col.tag == "RhinoOnly")
		{
			Controller.instace.RhinoOnly(col);
		}
		else if(col.tag == "Item")
		{
			col.GetComponent<Item>().ItemGet(col);
		}
		else if(col.tag == "RhinoFood")
		{
			Controller.instace.HitCoin(col.transform);
		}
		else if(col.tag == "Rhino")
		{
			Controller.instace.Rhino(col);
		}
		else if(col.tag == "deerRhinoRabitFallBGE")
		{
			Controller.instace.bridgeFallingBloodAnim = true;
			Controller.instace.HitObstacle();
		}
		else if(col.tag == "wallcolliderMiddle")
		{
			Controller.instace.HitObstacle();
		}
		Controller.instace.AcheivementCount(col);
		
		Controller.instace.missionCount(col);
	}
	
	
	void Update () 
	{
		
	}
}
