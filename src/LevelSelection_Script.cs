/*
 * Runs the level select screen. Start marks Level2 to Level8 as unlocked in PlayerPrefs, and every
 * frame LevelHandler swaps each unlocked level's locked button for its unlocked one. Each
 * Level_SelectionN stores SelectLevel as N - 1, which GameUI reads for mission rules and rewards.
 * It then shows a loading indicator and loads scene FighterN.
 */
using UnityEngine;
public class LevelSelection_Script : MonoBehaviour {	
	public GameObject[] UnLockedButton;
	public GameObject[] LockedButton;
	public GameObject[] Mission_DialogBox;
	
	// Use this for initialization
	void Start () {
		Level_Locked_UnLocked();
	}
	
	// Update is called once per frame
	void Update () {
		LevelHandler();
	}
	
	/// <summary>
	/// Key LevelK maps to button index K - 2; for example, Level5 toggles UnLockedButton[3] and
	/// LockedButton[3]. Buttons are only switched to unlocked here, never back.
	/// </summary>
	private void LevelHandler(){
		if(PlayerPrefs.GetInt("Level2") == 1){
			UnLockedButton[0].SetActive(true);
			LockedButton[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level3") == 1){
			UnLockedButton[1].SetActive(true);
			LockedButton[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level4") == 1){
			UnLockedButton[2].SetActive(true);
			LockedButton[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level5") == 1){
			UnLockedButton[3].SetActive(true);
			LockedButton[3].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level6") == 1){
			UnLockedButton[4].SetActive(true);
			LockedButton[4].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level7") == 1){
			UnLockedButton[5].SetActive(true);
			LockedButton[5].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level8") == 1){
			UnLockedButton[6].SetActive(true);
			LockedButton[6].SetActive(false);
		}
	}
	
	public void Level_Selection1 () {
		PlayerPrefs.SetInt("SelectLevel",0);
		Loaderr();
		Application.LoadLevel("Fighter1");
	}
	public void Level_Selection2 () {
		PlayerPrefs.SetInt("SelectLevel",1);
		Loaderr();
		Application.LoadLevel("Fighter2");
	}
	public void Level_Selection3 () {
		PlayerPrefs.SetInt("SelectLevel",2);
		Loaderr();
		Application.LoadLevel("Fighter3");
	}
	public void Level_Selection4 () {
		PlayerPrefs.SetInt("SelectLevel",3);
		Loaderr();
		Application.LoadLevel("Fighter4");
	}
	public void Level_Selection5 () {
		PlayerPrefs.SetInt("SelectLevel",4);
		Loaderr();
		Application.LoadLevel("Fighter5");
	}
	public void Level_Selection6 () {
		PlayerPrefs.SetInt("SelectLevel",5);
		Loaderr();
		Application.LoadLevel("Fighter6");
	}
	public void Level_Selection7 () {
		PlayerPrefs.SetInt("SelectLevel",6);
		Loaderr();
		Application.LoadLevel("Fighter7");
	}
	public void Level_Selection8 () {
		PlayerPrefs.SetInt("SelectLevel",7);
		Loaderr();
		Application.LoadLevel("Fighter8");
	}
	public void Back () {
		Loaderr();
		Application.LoadLevel("Mainmenu");
	}
	/// <summary>
	/// Starts the Handheld activity indicator in the inverted large style before the blocking scene
	/// load.
	/// </summary>
	void Loaderr(){
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.InversedLarge);
		Handheld.StartActivityIndicator();
	}
	
	/// <summary>
	/// Writes 1 for keys Level2 through Level8 (a runs 2 to 8 inclusive, seven keys) every time the
	/// screen starts.
	/// </summary>
	void Level_Locked_UnLocked(){
		for(int a =2 ;a<=8 ;a++){			
			PlayerPrefs.SetInt("Level"+a,1);
		}
	}
}
