/*
 * Gives its body a sideways impulse of forceX at Start. On hitting the player it freezes the
 * player's input for 0.1 seconds and pushes them with this body's current x velocity and 10
 * downward.
 */
using UnityEngine;

public class FurikoControl : MonoBehaviour {

	public float forceX = 8;
	
	// Use this for initialization
	void Start () {

		rigidbody2D.AddForce(new Vector3(forceX, 0, 0), ForceMode2D.Impulse);
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.CompareTag ("MyPlayer"))
		{
			PlayerControl player = collision.gameObject.GetComponent<PlayerControl>();
			// While freezeTime is at or above zero, the player's jump, moveRight and moveLeft
			// return early.
			player.setFreezeTime(0.1f);

			collision.gameObject.rigidbody2D.AddForce(new Vector3(rigidbody2D.velocity.x, -10, 0), ForceMode2D.Impulse);
		}
	}
}
