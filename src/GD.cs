using UnityEngine;

/// <summary>
/// Shared values for the hurdle styles.
/// </summary>
public static class GD
{
	/// <summary>
	/// The zero vector, used by GameStyles for pieces with no offset or no rotation.
	/// </summary>
	public static readonly Vector3 ZERO = new Vector3(0f, 0f, 0f);
}
