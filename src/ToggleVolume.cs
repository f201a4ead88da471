/*
 * Mutes or unmutes all audio through AudioListener.volume and swaps the button sprite. The saved
 * isVolumeOff value, where 1 means muted, keeps the choice, and Start applies it with unmuted as
 * the default.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleVolume : MonoBehaviour {

	public Image SoundImg;
	public Sprite volumeOff;
	public Sprite volumeOn;
	private string isVolumeOff = "isVolumeOff";
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt(isVolumeOff, 0) == 0)
		{
			AudioListener.volume = 1;
			SoundImg.sprite = volumeOn;
		}
		else
		{
			AudioListener.volume = 0;
			SoundImg.sprite = volumeOff;
		}
	}
	
	public void toggleVolume()
	{
		// The saved value decides the flip, not the current volume, so the preference and the
		// sound stay in step.
		if (PlayerPrefs.GetInt(isVolumeOff, 0) == 1)
		{
			PlayerPrefs.SetInt(isVolumeOff, 0);
			AudioListener.volume = 1;
			SoundImg.sprite = volumeOn;
		}
		else
		{
			PlayerPrefs.SetInt(isVolumeOff, 1);
			AudioListener.volume = 0;
			SoundImg.sprite = volumeOff;
		}
	}
}
