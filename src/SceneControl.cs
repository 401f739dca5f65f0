/*
 * Spawns background tiles upward ahead of the player, one per frame at most, stacking them 10
 * units apart. Start aligns the stack top and sequence index to the player's starting height.
 * Update then cycles through the background array, inserts a checkpoint tile at set spacing, and
 * reshuffles the array on each wrap once stacking is high enough.
 */
using UnityEngine;

public class SceneControl : MonoBehaviour {
	
	public GameObject[] backgrounds;
	public GameObject checkPointBackground;
	public PlayerControl player;
	private int readBackgroundCount;
	
	private float lastPutPointY = -6.0f;
	private float backgroundHeight = 10.0f;
	private float createPoint = 10.0f;
	private float lastCheckPointY = 634.0f;
	private float checkPointDistance = 20.0f;
	private float randomPutStart = 634.0f;
	
	// Use this for initialization
	void Start () {
		GameObject player = GameObject.FindGameObjectWithTag ("MyPlayer");
		// Example: player y 36 gives (36 - 6) / 10 = 3, so the sequence starts at index 3 modulo
		// the array length, and the next line sets the stack top to 3 * 10 - 6 = 24.
		this.readBackgroundCount = ((int)((player.transform.position.y + this.lastPutPointY) / this.backgroundHeight))%this.backgrounds.Length; 
		this.lastPutPointY = ((int)((player.transform.position.y + this.lastPutPointY) / this.backgroundHeight))*this.backgroundHeight + this.lastPutPointY;

	}

	/// <summary>
	/// Fisher–Yates shuffle of the background array in place.
	/// </summary>
	private void backgroundShuffule(){
		System.Random r = new System.Random();
		var n = this.backgrounds.Length;
	    while (1 < n) {
	      n--;
	      var k = r.Next(n + 1);
	      GameObject value = this.backgrounds[k];
	      this.backgrounds[k] = this.backgrounds[n];
	      this.backgrounds[n] = value;
	    }
	}
	
	// Update is called once per frame
	void Update () {
		// Spawns only when the stack top is less than 10 units above the player.
		if(this.lastPutPointY - this.createPoint < this.player.transform.position.y ){
			//new put
			if(this.lastPutPointY >= this.lastCheckPointY + this.checkPointDistance ){
				GameObject newObject = Instantiate(this.checkPointBackground) as GameObject;
				Vector3 pos = newObject.transform.position;
				pos.y = this.lastPutPointY+this.backgroundHeight;
				newObject.transform.position = pos;
				this.lastPutPointY += this.backgroundHeight;
				this.lastCheckPointY = this.lastPutPointY ;
			}else{
				// Past the array end, the sequence wraps to the first tile, reshuffling only once
				// stacking has reached 634.
				if(this.readBackgroundCount >= this.backgrounds.Length){
					//最初から
					if(this.lastPutPointY >= this.randomPutStart ){
						//シャッフル
						this.backgroundShuffule();
					}
					this.readBackgroundCount = 0;	
				}
				GameObject newObject = Instantiate(this.backgrounds[this.readBackgroundCount]) as GameObject;
				Vector3 pos = newObject.transform.position;
				pos.y = this.lastPutPointY+this.backgroundHeight;
				newObject.transform.position = pos;
				this.lastPutPointY += this.backgroundHeight;
				this.readBackgroundCount++;	
			}
		}
	}
}
