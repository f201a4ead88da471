using UnityEngine;

public class MoveToTarget : MonoBehaviour {

	float speed;
	public GameObject Target;
	// Use this for initialization
	void Start ()
	{
		speed = 3f;
	}
	
	// Update is called once per frame
	void Update () {
		float step = speed * Time.deltaTime;

		// MoveTowards never overshoots. At 3 units/s and 0.02 s frames, each step is 0.06.
		transform.position = Vector3.MoveTowards(transform.position, Target.transform.position,step);
	}
}
