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
		// The enemy is instantiated once, when the player comes within 5 units below.
		if (transform.position.y < player.transform.position.y + 5f) {
			Instantiate(enemy);
			enabled = false;
		}
	}
}
