/*
 * Shows only the plane matching the saved Plane_Selected value at start (1 to 3 picks Planes[0] to
 * Planes[2]); any other value leaves every plane as placed.
 */
using UnityEngine;

public class GamePlay_SelectedPlane : MonoBehaviour {
	public GameObject[] Planes;
	// Use this for initialization
	void Start () {
		
		if(PlayerPrefs.GetInt("Plane_Selected") == 1){			
			Planes[0].SetActive(true);
			Planes[1].SetActive(false);
			Planes[2].SetActive(false);
			
		}else if(PlayerPrefs.GetInt("Plane_Selected") == 2){				
			Planes[0].SetActive(false);
			Planes[1].SetActive(true);
			Planes[2].SetActive(false);
			
		}else if(PlayerPrefs.GetInt("Plane_Selected") == 3){			
			Planes[0].SetActive(false);
			Planes[1].SetActive(false);
			Planes[2].SetActive(true);
			
		}
	}
}
