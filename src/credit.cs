using UnityEngine;

/// <summary>
/// Empty behaviour. Attaching it changes nothing at run time.
/// </summary>
public class credit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
