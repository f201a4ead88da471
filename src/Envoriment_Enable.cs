using UnityEngine;

public class Envoriment_Enable : MonoBehaviour {

public static int counterObject = 0;
	private GameObject[] baseObjects;

	// Use this for initialization
	void Start () {
		counterObject = GameObject.FindGameObjectsWithTag ("BaseObject").Length;
	}
	
	// Counted again every frame, so the count falls as bases are destroyed.
	void Update () {
		baseObjects = GameObject.FindGameObjectsWithTag ("BaseObject");
		counterObject = baseObjects.Length;
	}

}
