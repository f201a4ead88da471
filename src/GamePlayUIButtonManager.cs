using UnityEngine;

/// <summary>
/// Handlers of the level's buttons: the start dialog, pause, views and weapons.
/// </summary>
public class GamePlayUIButtonManager : MonoBehaviour {

	/// <summary>
	/// Set once the start dialog is closed; GameUI shows the HUD only then.
	/// </summary>
	public static bool startGamePlay;
	private GameUI menu;

	// Use this for initialization
	void Start () {
		menu = (GameUI)FindObjectOfType(typeof(GameUI));
		// Static, so it keeps its value across scene loads and is cleared here before each game.
		startGamePlay = false;
	}

	public void StartGame(){
		menu.btn_dialog.SetActive(false);
		startGamePlay = true;
		Time.timeScale = 1;
	}

	public void Resume(){
		menu.Mode = 0;
		Time.timeScale = 1;
	}

	public void Home(){
		Application.LoadLevel("Mainmenu");
	}

	public void ChangeCamera(){
		GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerManager>().SwitchCamera();
		AnimatorControllerScript.tutorailChangeCAm = true;
	}

	public void ChangeWeapon(){
		GameObject.FindGameObjectWithTag("Player").GetComponent<WeaponController>().SwitchWeapon();
		AnimatorControllerScript.tutorailChangeWeapon = true;
	}
}
