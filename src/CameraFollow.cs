using UnityEngine;

/// <summary>
/// The camera behind the player. Controller flies it through the intros; from
/// Controller.startCameraFollow on it follows the target until stopFollow is set (the
/// "cameraStop" trigger). ActiveShake shakes it briefly.
/// </summary>
public class CameraFollow : MonoBehaviour {

	public static CameraFollow instace;

	/// <summary>
	/// Set in the Inspector: the player, how far behind and how high above it the camera sits, the
	/// height on the player it looks at, and how fast it closes in. A shake lasts shakeTime
	/// seconds and moves the camera up to shakeAmount on each axis.
	/// </summary>
	public Transform target;
	public float distance;
	public float height;
	public float lookHeight;
	public float followSpeed;
	public float shakeTime;
	public float shakeAmount;

	[HideInInspector]
	public bool stopFollow;
	/// <summary>
	/// Camera modes the swipe code reads: with lookWF set a sideways swipe becomes a dash, and
	/// with lookDN set but not longlookDN swipes are dropped.
	/// </summary>
	[HideInInspector]
	public bool lookWF;
	[HideInInspector]
	public bool lookDN;
	[HideInInspector]
	public bool longlookDN;

	float shakeLeft;
	Vector3 shakeOffset;

	void Awake () {
		instace = this;
	}

	/// <summary>
	/// Runs after Controller has moved the player this frame. The camera keeps behind the
	/// player's heading, so it swings round with the player at a turn. A shake's offset is taken
	/// off again the next frame, so it does not build up.
	/// </summary>
	void LateUpdate () {
		if (shakeLeft > 0) {
			shakeLeft -= Time.deltaTime;
		}
		if (!Controller.instace.startCameraFollow || stopFollow) {
			shakeOffset = Vector3.zero;
			return;
		}
		Vector3 pos = target.position - target.forward * distance + Vector3.up * height;
		pos = Vector3.Lerp(transform.position - shakeOffset, pos, followSpeed * Time.deltaTime);
		shakeOffset = Vector3.zero;
		if (shakeLeft > 0) {
			shakeOffset = new Vector3(Random.Range(-shakeAmount, shakeAmount), Random.Range(-shakeAmount, shakeAmount), Random.Range(-shakeAmount, shakeAmount));
		}
		transform.position = pos + shakeOffset;
		transform.LookAt(target.position + Vector3.up * lookHeight);
	}

	public void ActiveShake () {
		shakeLeft = shakeTime;
	}
}
