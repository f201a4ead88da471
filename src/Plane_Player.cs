using UnityEngine;


/// <summary>
/// Requires PlayerManager on the same object, so Unity adds it when this component is added.
/// </summary>
[RequireComponent (typeof (PlayerManager))]
public class Plane_Player : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
}
