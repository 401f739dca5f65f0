/*
 * Fire ball that can pass through a Pot-tagged trigger without hurting the player. Entering a pot
 * sets isPotEnter, which blocks the base damage path for that trigger event. Leaving the pot, or
 * coming within one unit of its centre, clears the flag again.
 */
using UnityEngine;

public class FireBallEnemy : BallEnemy {
	bool isPotEnter = false;

	// Use this for initialization
	void Start () {
		base.Start();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update();
	}

	void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.gameObject.CompareTag ("Pot"))
		{
			isPotEnter = true;
		}
		if (!isPotEnter) {
			base.OnTriggerEnter2D (collider);
		}
	}

	void OnTriggerStay2D(Collider2D collider)
	{
		if (collider.gameObject.CompareTag("Pot"))
		{
			var distance = Vector3.Distance(this.transform.position, collider.gameObject.transform.position);
			// Inside one unit of the pot centre the flag clears even while still overlapping the
			// pot, so the next trigger entry can deal damage again.
			if (distance < 1f)
			{
				isPotEnter = false;
			}
		}
	}

	void OnTriggerExit2D(Collider2D collider)
	{

		if (collider.gameObject.CompareTag ("Pot"))
		{
			isPotEnter = false;
		}
	}
}
