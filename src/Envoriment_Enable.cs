using UnityEngine;

public class Envoriment_Enable : MonoBehaviour {

public static int counterObject = 0;
	private GameObject[] baseObjects;

	// Use this for initialization
	void Start () {
		// Counted once at start. Nothing here refreshes the value later.
		counterObject = GameObject.FindGameObjectsWithTag ("BaseObject").Length;
	}
	

}
