using UnityEngine;

public class OneNABLEHELI : MonoBehaviour {

	public GameObject Plane;

	/// <summary>
	/// Tracks whether this component is disabled. Plane is shown while it is enabled.
	/// </summary>
	private bool isDisabled=false;

	void OnEnable()                 //COme back enable
	{
		isDisabled=false;
		Plane.SetActive(true);

	}

	void OnDisable()                 //Once you disable the object
	{
		isDisabled=true;
		Plane.SetActive(false);
	}


	// Update is called once per frame
	void Update () {


		if (isDisabled==true) {
			Plane.SetActive(false);
		}
		else if (isDisabled==false)
		{
			Plane.SetActive(true);
		}
	}
}
