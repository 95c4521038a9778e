using UnityEngine;

/// <summary>
/// The angle of a swipe for Controller.DirectionAngleInput.
/// </summary>
public static class CalculateAngle {

	/// <summary>
	/// The slope of the line from "from" to "to", in degrees from -90 to 90: 0 along x, positive
	/// when it rises to the right or falls to the left. So a steep swipe up gives about 90 going
	/// right and about -90 going left, and a steep swipe down the opposite.
	/// </summary>
	public static float GetAngle (Vector2 from, Vector2 to) {
		float angle = Mathf.Atan2(to.y - from.y, to.x - from.x) * Mathf.Rad2Deg;
		if (angle > 90) {
			angle -= 180;
		} else if (angle < -90) {
			angle += 180;
		}
		return angle;
	}
}
