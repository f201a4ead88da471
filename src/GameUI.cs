/*
 * Drives the in-game HUD and end screens from Mode: 0 is play, 1 game over, 2 pause, 3 mission
 * complete. OnGUI picks the mode. It moves to 1 when the shared Timer_csharp.seconds countdown
 * reaches zero and to 3 when MissionCompleted finds the level's targets gone, and it keeps the
 * player's active flag and ammo text in step. Update then shows the panels for that mode: it
 * refreshes labels during play or starts the delayed end-screen coroutines. Saved earnings live in
 * PlayerPrefs "Score".
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class GameUI : MonoBehaviour {
	
	public GameObject btn_dialog;
	
	public Sprite[] weapon_Icons;
	/// <summary>
	/// Set once either end screen has shown its interstitial and banner, so ads appear at most once
	/// per scene load.
	/// </summary>
	bool isShown;
	public GameObject 		image_weapon;
	/// <summary>
	/// Count of objects tagged USS_Wasp, refreshed in Update only for SelectLevel 5 and above;
	/// MissionCompleted needs it at zero on those levels.
	/// </summary>
	int USS_Wasp;
	public GameObject lbl_kills;
	public GameObject lbl_score;
	public GameObject lbl_base;
	public GameObject lbl_noOfBullets;
	public GameObject lbl_playerArmor;
	public GameObject lbl_gameOverEaring;
	public GameObject lbl_missionCompleteEaring;
	public GameObject lbl_outofBoundary;
	
	string								str_reload;
	string								str_bullets;
	
	public GameObject 	gameOver;
	public GameObject 	missionComplete;
	public GameObject 	Paused;
	public GameObject 	gamePlay;
	public GameObject 	endGamePlay;
	public GameObject[] planes;
	
	public int 			Mode;
	
	private GameManager game;
	private PlayerController play;
	private WeaponController weapon;
	
	private bool callOnce;
	// Use this for initialization
	void Start () {
		isShown =false;
		AdsManagerAPI.AdsManager.Instance.HideBanner();
		// Starts with game time frozen; WaitForSeconds counts scaled time, so the coroutine delays
		// below only elapse once Time.timeScale is above zero.
		Time.timeScale = 0;
		callOnce=false;
		game = (GameManager)FindObjectOfType(typeof(GameManager));
		play = (PlayerController)FindObjectOfType(typeof(PlayerController));
		// weapon comes from the player object, so Start needs a PlayerController in the scene.
		weapon = 			play.GetComponent<WeaponController>();
		gameOver.SetActive(false);
		missionComplete.SetActive(false);
		Paused.SetActive(false);
		gamePlay.SetActive(true);
	}
	
	/// <summary>
	/// OnGUI can run several times per frame. The plane panel and mission check run before the
	/// timer check, so a timeout in the same pass overrides a mission-complete result.
	/// </summary>
	public void OnGUI(){
		Screen.lockCursor = false;
		PlaneSelectedInGamePlay();
		MissionCompleted();
		
		// Timer_csharp.seconds only drops while the player is out of bounds, so reaching zero
		// there ends the game.
		if(Timer_csharp.seconds <= 0 ){
			Mode =1;
		}
		
		
		
		switch(Mode) {
		case 0:
			// Back in play after a pause, so the end screens add this game's score again.
			callOnce = false;
			
			if(Input.GetKeyDown(KeyCode.Escape)){
				Mode =2;
			}
			
			if(play){
				play.Active = true;
				
				// With an empty clip and a reload running, progress is shown: ReloadingProcess
				// 0.25 gives Floor((1 - 0.25) * 100) = 75, so "Reloading75%". Weapons with
				// InfinityAmmo never update str_bullets.
				if(weapon.WeaponLists[weapon.CurrentWeapon].Ammo <= 0 && weapon.WeaponLists[weapon.CurrentWeapon].ReloadingProcess > 0){
					if(!weapon.WeaponLists[weapon.CurrentWeapon].InfinityAmmo){
						str_bullets = "Reloading" + Mathf.Floor((1.0f - weapon.WeaponLists[weapon.CurrentWeapon].ReloadingProcess) * 100.0f) + "%"; }		
				}else{
					if(!weapon.WeaponLists[weapon.CurrentWeapon].InfinityAmmo){
						str_bullets = weapon.WeaponLists[weapon.CurrentWeapon].Ammo.ToString();						
					}
				}
			}else{
				// If the player object is gone, it is looked up again each pass, and weapon is
				// rebound only once one is found; the ammo text keeps its last value meanwhile.
				play = (PlayerController)FindObjectOfType(typeof(PlayerController));
				if(play){
					weapon = play.GetComponent<WeaponController>();
				}
			}
			break;
		case 1:
			if(play){
				play.Active = false;
			}
			break;
		case 2:
			if(play){
				play.Active = false;
			}
			Time.timeScale = 0;		
			// Pause sets callOnce; play clears it again, so an end screen still adds the score once.
			if(callOnce == false){
				callOnce = true;		
			}
			break;
		}    
    }
	
	void Update(){
		switch(Mode) {
		case 0:
			
			if(GamePlayUIButtonManager.startGamePlay){
				
				if(PlayerPrefs.GetInt("SelectLevel") >= 5){
					USS_Wasp=GameObject.FindGameObjectsWithTag("USS_Wasp").Length;
				}
				
				gameOver.SetActive(false);
				missionComplete.SetActive(false);
				Paused.SetActive(false);
				gamePlay.SetActive(true);
				
				
				image_weapon.GetComponent<Image>().sprite = weapon_Icons[weapon.CurrentWeapon];			
				lbl_kills.GetComponent<Text>().text = "enemies : " + game.Killed.ToString();
				lbl_score.GetComponent<Text>().text = "Score :" + game.Score.ToString();
				// A negative base count is clamped to 0 instead of shown; the label picks it up on
				// the next frame.
				if(Envoriment_Enable.counterObject >=0){
					
					lbl_base.GetComponent<Text>().text = "BAse :" + Envoriment_Enable.counterObject;
				}else{
					Envoriment_Enable.counterObject=0;
				}
				if(play){
					lbl_playerArmor.GetComponent<Text>().text = "ARMOR " + play.GetComponent<DamageManager>().HP;	
					lbl_noOfBullets.GetComponent<Text>().text = str_bullets;
					play.GetComponent<RadarSystem>().enabled = true;
				}
				
				if(Boundaries_Script.outOfBoundary){
					lbl_outofBoundary.SetActive(true);
					
				}else{
					
					lbl_outofBoundary.SetActive(false);
				}
			}
			
			break;
		case 1:
			lbl_outofBoundary.SetActive(false);
			// Update runs every frame, so this starts a new waitForGameOver each frame while Mode
			// is 1; isShown and callOnce limit ads and score banking to one pass.
			StartCoroutine(waitForGameOver());
			break;
		case 2:
			Debug.Log("Pause");
			lbl_outofBoundary.SetActive(false);
			endGamePlay.SetActive(true);
			gameOver.SetActive(false);
			missionComplete.SetActive(false);
			Paused.SetActive(true);
			gamePlay.SetActive(false);
			if(play){
				play.GetComponent<RadarSystem>().enabled = false;
			}
			break;
		case 3:
			Debug.Log("MissionComplete");
			lbl_outofBoundary.SetActive(false);
			
			// Repeats every frame like game over, and each finished waitForMissionComplete calls
			// GameManager.MissionComplete.
			StartCoroutine(waitForMissionComplete());
			break;
		}
	}
	
	/// <summary>
	/// Mode 2 shows the end bar with the chosen plane at once and Mode 0 hides it. Modes 1 and 3
	/// start waitForBarApear to show it after a second, and since this runs from OnGUI, a new
	/// coroutine starts on each pass.
	/// </summary>
	void PlaneSelectedInGamePlay(){
		if(Mode == 2){
			endGamePlay.SetActive(true);
			if(PlayerPrefs.GetInt("Plane_Selected") == 1){	
				planes[0].SetActive(true);
				planes[1].SetActive(false);
				planes[2].SetActive(false);
				
			}else if(PlayerPrefs.GetInt("Plane_Selected") == 2){				
				planes[0].SetActive(false);
				planes[1].SetActive(true);
				planes[2].SetActive(false);
				
			}else if(PlayerPrefs.GetInt("Plane_Selected") == 3){				
				planes[0].SetActive(false);
				planes[1].SetActive(false);
				planes[2].SetActive(true);
				
			}
		}
		if(Mode == 0){
			endGamePlay.SetActive(false);
		}else if(Mode != 2){
			StartCoroutine(waitForBarApear());
		}
	}
	
	
	/// <summary>
	/// Shows game over after one second, with the saved earnings and this game's score added once.
	/// </summary>
	IEnumerator waitForGameOver() {
		yield return new WaitForSeconds(1.0f);
		gameOver.SetActive(true);
		
		if(isShown == false){
		AdsManagerAPI.AdsManager.Instance.ShowInterstitial();		
		AdsManagerAPI.AdsManager.Instance.ShowBanner();
			isShown = true;
		}
		
		missionComplete.SetActive(false);
		Paused.SetActive(false);
		gamePlay.SetActive(false);
		if(play){
			play.GetComponent<RadarSystem>().enabled = false;
		}
		// Shows the saved total first, so when the score was already banked the label still reads
		// the final value.
		lbl_gameOverEaring.GetComponent<Text>().text = "eArning :"+PlayerPrefs.GetInt("Score");
		if(callOnce ==false){
			callOnce=true;
			// Adds this game's score to the saved total and shows the new value.
			PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+game.Score);
			
			lbl_gameOverEaring.GetComponent<Text>().text = "eArning :"+PlayerPrefs.GetInt("Score");
			yield return new WaitForSeconds(0.5f);
		}
	}
	/// <summary>
	/// Works like waitForGameOver but also adds a fixed reward by level. For example, saved 1000,
	/// game.Score 200 and SelectLevel 3 give 1000 + 200 + 2500 = 3700. Levels outside 0 to 7 get no
	/// reward.
	/// </summary>
	IEnumerator waitForMissionComplete() {
		
		yield return new WaitForSeconds(1.0f);
		GameManager gamemanger = (GameManager)FindObjectOfType(typeof(GameManager));
		gamemanger.MissionComplete();
		gameOver.SetActive(false);
		missionComplete.SetActive(true);
		if(isShown == false){
			AdsManagerAPI.AdsManager.Instance.ShowInterstitial();
			AdsManagerAPI.AdsManager.Instance.ShowBanner();
			isShown = true;
		}
		Paused.SetActive(false);
		gamePlay.SetActive(false);
		if(play){
			play.GetComponent<RadarSystem>().enabled = false;
		}
		if(callOnce ==false){
			callOnce=true;			
			PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+game.Score);
			if(PlayerPrefs.GetInt("SelectLevel") == 0){
				PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+500);
			}else if(PlayerPrefs.GetInt("SelectLevel") == 1){
				PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+1500);
			}else if(PlayerPrefs.GetInt("SelectLevel") == 2){
				PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+2000);
			}else if(PlayerPrefs.GetInt("SelectLevel") == 3){
				PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+2500);
			}else if(PlayerPrefs.GetInt("SelectLevel") == 4){
				PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+2750);
			}else if(PlayerPrefs.GetInt("SelectLevel") == 5){
				PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+3000);
			}else if(PlayerPrefs.GetInt("SelectLevel") == 6){
				PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+3500);
			}else if(PlayerPrefs.GetInt("SelectLevel") == 7){
				PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+4000);
			}
			lbl_missionCompleteEaring.GetComponent<Text>().text = "eArning :"+PlayerPrefs.GetInt("Score");
			yield return new WaitForSeconds(0.2f);
		}
		// Freezing time here means later copies started by Update wait in their first
		// WaitForSeconds until time runs again.
		Time.timeScale = 0;
	}
	
	IEnumerator waitForBarApear() {
		yield return new WaitForSeconds(1.0f);
		endGamePlay.SetActive(true);
		if(PlayerPrefs.GetInt("Plane_Selected") == 1){	
			planes[0].SetActive(true);
			planes[1].SetActive(false);
			planes[2].SetActive(false);
			
		}else if(PlayerPrefs.GetInt("Plane_Selected") == 2){				
			planes[0].SetActive(false);
			planes[1].SetActive(true);
			planes[2].SetActive(false);
			
		}else if(PlayerPrefs.GetInt("Plane_Selected") == 3){				
			planes[0].SetActive(false);
			planes[1].SetActive(false);
			planes[2].SetActive(true);
			
		}
	}
	
	/// <summary>
	/// Levels 0 to 4 complete once Envoriment_Enable.counterObject is 0 or below, and levels 5 to 7
	/// also need USS_Wasp at 0. From level 2 upward a negative count is reset to 0. Other
	/// SelectLevel values never complete.
	/// </summary>
	void MissionCompleted(){
		
		if(PlayerPrefs.GetInt("SelectLevel") == 0){
			if(Envoriment_Enable.counterObject <= 0){
				Mode =3;
			}
		}else if(PlayerPrefs.GetInt("SelectLevel") == 1){ 
			if(Envoriment_Enable.counterObject <= 0){
				Mode =3;
			}
		}else if(PlayerPrefs.GetInt("SelectLevel") == 2){ 
			if(Envoriment_Enable.counterObject <= 0){
				Mode =3;
				Envoriment_Enable.counterObject =0;
			}
		}else if(PlayerPrefs.GetInt("SelectLevel") == 3){
			if(Envoriment_Enable.counterObject <= 0){
				Mode =3;
				Envoriment_Enable.counterObject =0;
			}
		}else if(PlayerPrefs.GetInt("SelectLevel") == 4){
			if(Envoriment_Enable.counterObject <= 0){
				Mode =3;
				Envoriment_Enable.counterObject =0;
			}
		}else if(PlayerPrefs.GetInt("SelectLevel") == 5){
			if(USS_Wasp == 0 && Envoriment_Enable.counterObject <= 0){
				Mode =3;
				Envoriment_Enable.counterObject =0;
			}
		}else if(PlayerPrefs.GetInt("SelectLevel") == 6){
			if(USS_Wasp == 0 && Envoriment_Enable.counterObject <= 0){
				Mode =3;
				Envoriment_Enable.counterObject =0;
			}
		}else if(PlayerPrefs.GetInt("SelectLevel") == 7){
			if(USS_Wasp == 0 && Envoriment_Enable.counterObject <= 0){
				Mode =3;
				Envoriment_Enable.counterObject =0;
			}
		}
	}
}
