using UnityEngine;

public class BallEnemy : Enemy {

	public float forceX = 0;
	public float forceY = 0;

	// Use this for initialization
	void Start () {
		base.Start ();
		// Gravity is off so the ball hangs in place until the player comes near.
		rigidbody2D.gravityScale = 0;
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
	}

	protected override void onPlayerNearEnter(){
		rigidbody2D.gravityScale = 1;
	}

	protected override void onPlayerNearExit(){
		// Leaving range removes the ball, so it drops at most once.
		Destroy (gameObject);
	}
}
