using UnityEngine;

/// <summary>
/// Requires AIController on the same object, so Unity adds it when this component is added.
/// </summary>
[RequireComponent (typeof (AIController))]
public class Plane_AI : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
}
