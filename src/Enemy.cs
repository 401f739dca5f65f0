/*
 * Base for enemies that subtract atack from the player's HP on contact, through both solid
 * collisions and triggers. Start and Update only forward to ObjectControl so its nearby-player
 * checks still run.
 */
using UnityEngine;

public class Enemy : ObjectControl {

	public int			atack = 1;		// 攻撃力

	// Use this for initialization
	protected new void Start () {
		base.Start();
	}
	
	// Update is called once per frame
	protected new void Update () {
		base.Update();
	}

	void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.CompareTag("MyPlayer"))
		{
			PlayerControl player = collision.gameObject.GetComponent<PlayerControl>();
			// Each contact event subtracts once, and PlayerControl ends the game once hp is 0 or
			// below.
			player.minusHP(atack);
		}
	}

	protected void OnTriggerEnter2D(Collider2D collider)
	{

		if (collider.gameObject.CompareTag("MyPlayer"))
		{
			PlayerControl player = collider.gameObject.GetComponent<PlayerControl>();
			player.minusHP(atack);
		}
	}
}
