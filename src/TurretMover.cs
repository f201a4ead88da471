/*
 * Turns the turret toward the target that Start picks from the saved plane, where values 1 to 3
 * select targets 0 to 2.
 */
using UnityEngine;

public class TurretMover : MonoBehaviour {

	public GameObject[] targets;
	private GameObject target;
	private GameUI game ; 

	void Start()
	{
		game = (GameUI)FindObjectOfType(typeof(GameUI));
		if (PlayerPrefs.GetInt ("Plane_Selected") == 1) {
		target = targets [0];
		}
		if (PlayerPrefs.GetInt ("Plane_Selected") == 2) {
			target = targets [1];
		}
		if (PlayerPrefs.GetInt ("Plane_Selected") == 3) {
			target = targets [2];
		}

	}
	void Update () 
	{

		// The turret holds still while the GameUI Mode is 1 or 2.
		if (game.Mode != 1 && game.Mode != 2)
		{
			if (target)
			{
				Vector3 face = target.transform.position - transform.position;
				// Zeroing y keeps the turn level. Slerp by three times deltaTime then closes part
				// of the gap each frame.
				face.y = 0f;
				Quaternion rotation = Quaternion.LookRotation (face);
				transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 3f);
			}
		}
	}
}
