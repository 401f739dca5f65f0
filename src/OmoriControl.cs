using UnityEngine;

public class OmoriControl : ObjectControl {

	// Use this for initialization
	void Start () {
		base.Start ();

		// The weight hangs still until the player comes near, then falls under gravity.
		rigidbody2D.gravityScale = 0;
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
	}

	protected override void onPlayerNearEnter()
	{
		// プレイヤーが近くにきたら重力付ける
		rigidbody2D.gravityScale = 1;
	}

	protected override void onPlayerNearExit()
	{
		// The weight is removed once the player has climbed 20 units above it, which keeps objects
		// from piling up.
		Destroy (gameObject);
	}
}
