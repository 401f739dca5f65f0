using UnityEngine;

public abstract class Item : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.CompareTag("MyPlayer"))
		{
			PlayerControl player = collider.GetComponent<PlayerControl>();
			onCollisionPlayer(player);

			// The item is consumed only by the player, and the effect is applied before it is
			// destroyed.
			Destroy(gameObject);
		}
	}

	protected abstract void onCollisionPlayer(PlayerControl player);
}
