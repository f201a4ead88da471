using UnityEngine;

/// <summary>
/// Keeps the kills and score of the game being played.
/// </summary>
public class GameManager : MonoBehaviour {

	public int Killed;
	public int Score;

	/// <summary>
	/// Unlocks the level after the one played: SelectLevel counts from 0, the Level flags from 1.
	/// </summary>
	public void MissionComplete(){
		PlayerPrefs.SetInt("Level"+(PlayerPrefs.GetInt("SelectLevel")+2),1);
	}
}
