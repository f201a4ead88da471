using UnityEngine;

/// <summary>
/// The player's radar. GameUI switches it on in play and off on the other screens.
/// </summary>
public class RadarSystem : MonoBehaviour {
}
