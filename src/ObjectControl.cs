/*
 * Base that finds the player by tag at Start. Each Update it calls onPlayerNearEnter while this
 * object is below the player's y plus nearDistance, and onPlayerNearExit once it is more than 20
 * below. Both hooks fire on every frame their condition holds, so overrides run repeatedly.
 */
using UnityEngine;

public class ObjectControl : MonoBehaviour {
	protected GameObject player = null;
	public float nearDistance = 10;
	GameObject[] players;

	// Use this for initialization
	protected void Start () {
		player = GameObject.FindGameObjectWithTag ("MyPlayer");
	}

	// Update is called once per frame
	protected void Update () {
		if (transform.position.y < player.transform.position.y + nearDistance) {
			onPlayerNearEnter();
		}
		if (transform.position.y < player.transform.position.y -20) {
			// 20もプレイヤーが離れて初めて
			onPlayerNearExit();
		}
	}

	protected virtual void onPlayerNearEnter()
	{

	}

	protected virtual void onPlayerNearExit()
	{
		
	}
}
