using UnityEngine;

public class Emitter : MonoBehaviour {
	public GameObject player;
	public GameObject enemy;

	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("MyPlayer");
	}
	
	// Update is called once per frame
	void Update () {
		// There is no cooldown, so a new enemy is instantiated every frame while the player is
		// within 5 units below.
		if (transform.position.y < player.transform.position.y + 5f) {
			Instantiate(enemy);
		}
	}
}
