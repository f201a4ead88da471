/*
 * Runs a timed chain of tutorial hint animations. Start enables only the finger hint, and
 * waitForFinger swaps it for the camera hint after 7 seconds. Update polls the two static flags.
 * The camera flag clears the camera hint and enables the weapon hint. The weapon flag removes that
 * hint and starts waitForSpeedUp, which walks through the speed-up, minimap and radar hints.
 */
using UnityEngine;
using System.Collections;

public class AnimatorControllerScript : MonoBehaviour {

	public GameObject animFinger; 
	public GameObject animChangeCam;
	public GameObject animChangeWeapon;
	public GameObject animSpeedUp;
	public GameObject animMiniMap;
	public GameObject animRadar;
	/// <summary>
	/// These flags are static, so any script can set them. Start clears both, and Update acts only
	/// while they are true.
	/// </summary>
	public static bool tutorailChangeCAm;
	public static bool tutorailChangeWeapon;
	public GameObject smallCamera;
	private GameUI menu;

	// Use this for initialization
	void Start () {
		// The GameUI is looked up once here, because waitForSpeedUp writes its Mode when the
		// tutorial ends.
		menu = (GameUI)FindObjectOfType(typeof(GameUI));

		tutorailChangeCAm = false;
		tutorailChangeWeapon = false;

		animFinger.GetComponent<Animator>().enabled = true;
		animChangeCam.GetComponent<Animator>().enabled = false;
		animChangeWeapon.GetComponent<Animator>().enabled = false;
		animSpeedUp.GetComponent<Animator>().enabled = false;
		animMiniMap.GetComponent<Animator>().enabled = false;
		animRadar.GetComponent<Animator>().enabled = false;

		StartCoroutine(waitForFinger());
	}

	// Update is called once per frame
	void Update () {
		Debug.Log("animChangeCam :" + animChangeCam);
		Debug.Log("animChangeWeapon :" + animChangeWeapon);


		if (tutorailChangeCAm == true) 
		{
			if(GameObject.Find("ImageCamera") != null)
			{
				Destroy (animChangeCam,1f);
			}

			// A destroyed Unity object tests false here, so once the weapon hint is gone it is no
			// longer touched.
			if (animChangeWeapon)
			{
				animChangeWeapon.GetComponent<Animator>().enabled = true;
			}
		}

		if (tutorailChangeWeapon == true) 
		{
			if(GameObject.Find("ImageWeapon") != null)
			{
				Destroy (animChangeWeapon);
				StartCoroutine (waitForSpeedUp ());
			}
		}
	}

	IEnumerator waitForFinger()
	{
		yield return new WaitForSeconds(7f);
		Destroy (animFinger);
		animChangeCam.GetComponent<Animator>().enabled = true;
	}

	IEnumerator waitForSpeedUp()
	{
		animSpeedUp.GetComponent<Animator>().enabled = true;
		// Each hint plays for five seconds before the next one is enabled.
		yield return new WaitForSeconds(5f);
		Destroy (animSpeedUp);
		animMiniMap.GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds(5f);
		Destroy (animMiniMap);
		animRadar.GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds(5f);
		// The Player object goes three seconds later, but Mode is set to 1 right away. TurretMover
		// stops turning while Mode is 1.
		Destroy (GameObject.FindGameObjectWithTag("Player"),3f);
		menu.Mode = 1;
	}
}
