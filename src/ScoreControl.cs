using UnityEngine;

public class ScoreControl : MonoBehaviour {
	
	public PlayerControl player;
	private float startPosY;
	
	// Use this for initialization
	void Start () {
		this.startPosY = player.transform.position.y;


	}
	
	// Update is called once per frame
	void Update () {
		if(this.player.getGameState() == PlayerControl.GAME_STATE.GAME_STATE_PLAYING){
			// Casting to int truncates, so y 12.7 shows "12m".
			this.guiText.text = ((int)this.player.transform.position.y) + "m"; 			
		}


	}
}
