/*
 * Keeps the camera's y above the player: it starts two units above the player's spawn, and after
 * game over it keeps following until the player falls four units below the game-over point, then
 * requests the game-over view on every frame after that.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour {

	public PlayerControl player;

	private Vector3 startPos;

	private Vector3 playerStartPos;
	private bool gameOver = false;
	private Vector3 gameOverPos;
	private float offset = 2.0f;
	private float playerOffset = 1.0f;
	// Use this for initialization
	void Start () {

		startPos = transform.position;
		playerStartPos = player.transform.position;
		startPos.y = playerStartPos.y + offset;
		transform.position = startPos;
	}
	
	// Update is called once per frame
	void Update () {
		if (!player.isGameOver()) {
			if (player.transform.position.y >= playerStartPos.y + playerOffset){
				Vector3 pos = transform.position;
				// The camera sits one unit above the player, so at the start+1 threshold it is
				// exactly at its start height and does not jump.
				pos.y = player.transform.position.y+offset-playerOffset;
				transform.position = pos;
			}
		} else {

			if(!gameOver){
				gameOver = true;
				gameOverPos = player.transform.position;
			}
			if(player.transform.position.y >= gameOverPos.y+playerOffset-5){
				Vector3 pos = transform.position;
				pos.y = player.transform.position.y+offset-playerOffset;
				transform.position = pos;
			} else {
				player.showGameOverView();
			}
		}
	}
}
