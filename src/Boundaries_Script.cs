/*
 * Keeps a static flag true while a Player-tagged collider stays in this trigger, and clears it
 * when the collider leaves. Start resets the flag.
 */
using UnityEngine;

public class Boundaries_Script : MonoBehaviour {

	public static bool outOfBoundary;
	// Use this for initialization
	void Start () {
		outOfBoundary = false; 
	}
	
	void OnTriggerStay(Collider other)
	{
		if(other.GetComponent<Collider>().tag == "Player")
		{
			outOfBoundary = true; 

			Debug.Log("Out Of :" +other.tag);
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.GetComponent<Collider>().tag == "Player")
		{
			outOfBoundary = false;

			Debug.Log("With iN :" +other.tag);
		}
	}
}
