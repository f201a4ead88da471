using UnityEngine;

public class Heli_Rotation : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Spins 100 degrees per second about world up, whatever the frame rate.
		transform.Rotate(Vector3.up * (100 * Time.deltaTime), Space.World);
	}
}
