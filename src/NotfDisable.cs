using UnityEngine;

public class NotfDisable : MonoBehaviour
{
	private Animator anim;
	private AnimatorStateInfo currentBaseState;
	
	/// <summary>
	/// Hashed once and shared by all instances; it is the full path of the Hide state.
	/// </summary>
	static int HideState = Animator.StringToHash("Base Layer.Hide");
	
	// Use this for initialization
	void Start()
	{
		// Takes the first Animator found on this object or its children.
		anim = transform.GetComponentInChildren<Animator>();
	}
	
	// Update is called once per frame
	void Update()
	{

		
	}
}
