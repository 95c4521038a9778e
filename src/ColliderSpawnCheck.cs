using UnityEngine;

/// <summary>
/// Has no behaviour; GameWorld only declares a field of this type.
/// </summary>
public class ColliderSpawnCheck : MonoBehaviour {
}
