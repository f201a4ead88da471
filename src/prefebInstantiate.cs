/*
 * Spawns the prefab at this object's position on Start and then every 12 seconds, because each
 * Spawn schedules the next one before it instantiates.
 */
using UnityEngine;

public class prefebInstantiate : MonoBehaviour {

	public GameObject prefeb;

	// Use this for initialization
	void Start () 
	{
		 Instantiate(prefeb, transform.position, Quaternion.identity);

		 Invoke("Spawn", 12f);                                                             
	}                                                                                  
	
	void Spawn()
	{
			
		Invoke ("Spawn", 12f);      

		Instantiate(prefeb, transform.position, Quaternion.identity);
	}
}
