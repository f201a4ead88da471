using UnityEngine;

/// <summary>
/// The player's view, from behind the plane or from its cockpit, each with its own camera.
/// </summary>
public class PlayerManager : MonoBehaviour {

	public NavMode View = NavMode.Third;
	public GameObject ThirdCamera;
	public GameObject CockpitCamera;

	public void SwitchCamera(){
		if(View == NavMode.Third){
			View = NavMode.Cockpit;
		}else{
			View = NavMode.Third;
		}
		ThirdCamera.SetActive(View == NavMode.Third);
		CockpitCamera.SetActive(View == NavMode.Cockpit);
	}
}
