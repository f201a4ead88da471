using UnityEngine;

/// <summary>
/// Flies an enemy plane; Plane_AI requires it.
/// </summary>
public class AIController : MonoBehaviour {
}
