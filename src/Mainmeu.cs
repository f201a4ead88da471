/*
 * Runs the main menu. Start sets the saved Score to 1000, shows it as cash, and restores the
 * control scheme from PlayerPrefs "Touch" into static flags. Buttons swap between the menu,
 * settings and controls panels; Tilt and Touch save the choice and return to the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mainmeu : MonoBehaviour {
	
	public GameObject menuObject;
	public GameObject settingObject;
	public GameObject selectedControlsObject;
	public Slider resetTiltSlider;
	public Slider resetTouchSlider;
	public GameObject lbl_earning;
	
	/// <summary>
	/// Static, so the chosen scheme survives scene loads; exactly one of the two flags is true
	/// after Start, Tilt or Touch.
	/// </summary>
	public static bool tiltController;
	public static float tiltValues;
	
	public static bool touchController;
	public static float touchValues;
	// Use this for initialization
	void Start () {
		AdsManagerAPI.AdsManager.Instance.ShowBanner();
		PlayerPrefs.SetInt("Score",1000);
		// Unfreezes time, which the gameplay screens leave at 0.
		Time.timeScale = 1;
		menuObject.SetActive(true);	
		settingObject.SetActive(false);
		selectedControlsObject.SetActive(false);
		// A missing Touch key reads as 0, so touch is the default.
		if(PlayerPrefs.GetInt("Touch") == 0){
			touchController = true;
			tiltController = false;
			Debug.Log("touchController");
		}else{
			touchController = false;
			tiltController = true;
			Debug.Log("tiltController");
		}
		Debug.Log("touchController :"+touchController+"  tiltController"+tiltController);
		lbl_earning.GetComponent<Text>().text = "CAsh :"+PlayerPrefs.GetInt("Score");
	}
	
	public void Play(){
		Application.LoadLevel("Plane_Selector");
	}
	public void MoreGames(){
		Application.OpenURL(string.Empty);
	}
	
	public void ShareGames(){
		Application.OpenURL(string.Empty);
	}
	
	public void Setting(){
		menuObject.SetActive(false);	
		settingObject.SetActive(true);
		selectedControlsObject.SetActive(false);
	}
	
	public void Tilt(){
		PlayerPrefs.SetInt("Touch",1);
		tiltController = true;
		touchController = false;
		menuObject.SetActive(true);	
		settingObject.SetActive(false);
		selectedControlsObject.SetActive(false);
	}
	
	public void Touch(){
		PlayerPrefs.SetInt("Touch",0);
		touchController = true;
		tiltController = false;
		menuObject.SetActive(true);	
		settingObject.SetActive(false);
		selectedControlsObject.SetActive(false);
	}
	
	public void Controls(){
		menuObject.SetActive(false);	
		settingObject.SetActive(false);
		selectedControlsObject.SetActive(true);
	}
	
	/// <summary>
	/// Puts both sliders back to 2 and saves those values under tiltValue and touchValue.
	/// </summary>
	public void ResetControls(){
		resetTiltSlider.value = 2;
		PlayerPrefs.SetFloat("tiltValue",resetTiltSlider.value);
		resetTouchSlider.value = 2;
		PlayerPrefs.SetFloat("touchValue",resetTouchSlider.value);
	}
	
	
	public void Back(){
		menuObject.SetActive(true);	
		settingObject.SetActive(false);
		selectedControlsObject.SetActive(false);
	}
}
