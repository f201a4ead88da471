/*
 * Shows frames per second as 1 / Time.deltaTime, so 0.02 s gives 50.
 */
using UnityEngine;

public class FPSDisplay : MonoBehaviour
{
	public GUIStyle textStyle;

	void OnGUI()
	{
		GUI.Label(new Rect(450, 5, 30, 30), string.Empty + (1.0f / Time.deltaTime), textStyle);
	}
}
