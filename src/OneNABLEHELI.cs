using UnityEngine;

public class OneNABLEHELI : MonoBehaviour {

	public GameObject Plane;

	/// <summary>
	/// Tracks whether this component is disabled. Plane is shown while it is enabled.
	/// </summary>
	private bool hum=false;

	void OnEnable()                 //COme back enable
	{
		hum=false;
		Plane.SetActive(true);

	}

	void OnDisable()                 //Once you disable the object
	{
		hum=true;
		Plane.SetActive(false);
	}


	// Update is called once per frame
	void Update () {


		if (hum==true) {
			Plane.SetActive(false);
		}
		else if (hum==false)
		{
			Plane.SetActive(true);
		}
	}
}
