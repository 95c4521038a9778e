using UnityEngine;

/// <summary>
/// Has no behaviour; Controller only holds one in its coinRotate field.
/// </summary>
public class ItemAnimateCol : MonoBehaviour {
}
