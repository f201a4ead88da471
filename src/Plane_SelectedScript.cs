/*
 * Shows the saved plane and its camera. Start and each Select_Plane call read the Plane_Selected
 * preference and activate only the matching entry in planes and CameraPlanes. Any other value,
 * including 0 when nothing is saved, leaves every object as it is.
 */
using UnityEngine;

public class Plane_SelectedScript : MonoBehaviour {

	public GameObject[] planes;
	public GameObject[] CameraPlanes;
	// Use this for initialization
	void Start () {
		Plane_Selected ();
	}
	/// <summary>
	/// A plane button: saves the tapped plane, 1 to 3, and shows it.
	/// </summary>
	public void Select_Plane(int plane)
	{
		// The value is saved before the redraw, so other scripts that read it, such as TurretMover
		// when it picks a target, see the same plane.
		PlayerPrefs.SetInt ("Plane_Selected", plane);
		Plane_Selected ();
	}
	void Plane_Selected()
	{
		Debug.Log ("Selected Plane :" + PlayerPrefs.GetInt ("Plane_Selected"));
		if (PlayerPrefs.GetInt ("Plane_Selected") == 1) 
		{
			CameraPlanes [0].SetActive (true);
			CameraPlanes [1].SetActive (false);
			CameraPlanes [2].SetActive (false);
			planes [0].SetActive (true);
			planes [1].SetActive (false);
			planes [2].SetActive (false);
		} 
		else if (PlayerPrefs.GetInt ("Plane_Selected") == 2) 
		{
			CameraPlanes [0].SetActive (false);
			CameraPlanes [1].SetActive (true);
			CameraPlanes [2].SetActive (false);
			planes [0].SetActive (false);
			planes [1].SetActive (true);
			planes [2].SetActive (false);
		} 
		else if (PlayerPrefs.GetInt ("Plane_Selected") == 3) 
		{
			CameraPlanes [0].SetActive (false);
			CameraPlanes [1].SetActive (false);
			CameraPlanes [2].SetActive (true);
			planes [0].SetActive (false);
			planes [1].SetActive (false);
			planes [2].SetActive (true);
		}
	}
}
