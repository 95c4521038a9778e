using UnityEngine;

/// <summary>
/// Where a run starts and how it speeds up: every speedAddDistance metres the run takes a speed
/// step, raising GameAttribute.speed by speedAdd.
/// </summary>
public class GameController : MonoBehaviour {

	public static GameController instace;

	/// <summary>
	/// Set in the Inspector: where the player stands when a run starts, how much one speed step
	/// adds and how many metres lie between two steps.
	/// </summary>
	public Vector3 posStart;
	public float speedAdd;
	public float speedAddDistance;

	/// <summary>
	/// The index of the last speed step taken, -1 before the first. A power-up's end rebuilds the
	/// speed as starterSpeed plus speedAdd for each step taken, countAddSpeed + 1 of them;
	/// GameAttribute.Reset sets it back to -1.
	/// </summary>
	[HideInInspector]
	public int countAddSpeed = -1;

	void Awake () {
		instace = this;
	}

	/// <summary>
	/// Step n (from 0) is due at (n + 1) × speedAddDistance metres. While a power-up holds the
	/// speed, the step is only counted: the power-up's end rebuilds the speed from the count.
	/// </summary>
	void Update () {
		if (GameAttribute.gameAttribute.distance >= (countAddSpeed + 2) * speedAddDistance) {
			countAddSpeed++;
			if (!GameAttribute.gameAttribute.PowerUpActive) {
				GameAttribute.gameAttribute.speed += speedAdd;
			}
		}
	}
}
