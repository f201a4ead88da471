using UnityEngine;

/// <summary>
/// Takes the player's input while Active; GameUI switches it off at pause and game over.
/// </summary>
public class PlayerController : MonoBehaviour {

	public bool Active;

	// Update is called once per frame
	void Update () {
		if(Active && Input.GetKeyDown(KeyCode.Space)){
			GetComponent<WeaponController>().LaunchWeapon();
		}
	}
}
