using UnityEngine;

public class CarasuControl : Enemy {
	public Vector3 move;
	public float right;
	public float left;
	Vector3 distance;
	public bool		toOrTurn;

	// Use this for initialization
	void Start () {
		// distance is captured once here, so changing move after Start has no effect.
		distance = move;
	}

	// Update is called once per frame
	void Update () {
		// Moving right stops once x exceeds right, moving left stops once x drops below left.
		if (transform.position.x > right)
		{
			toOrTurn = false;
		}
		else if (transform.position.x < left)
		{
			toOrTurn = true;
		}

		if (toOrTurn)
		{
			transform.position += distance * Time.deltaTime;
			transform.localRotation = new Quaternion(0, 90, 0, 0);
		}
		else
		{
			transform.position -= distance * Time.deltaTime;
			transform.localRotation = new Quaternion(0, 0, 0, 0);
		}
	}
}
