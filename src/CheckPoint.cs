/*
 * Shows an on or off flag for a checkpoint and saves its position to PlayerPrefs when the player's
 * trigger touches it. At Start the flag shows on if this checkpoint sits no more than one unit
 * above the saved Y, so checkpoints at or below the saved height appear reached.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour {
	public GameObject checkOnObject;
	public GameObject checkOffObject;

	// Use this for initialization
	void Start () {
		CheckFlagImage (isCheck ());
	}

	void CheckFlagImage(bool check)
	{
		if (check)
		{
			checkOnObject.SetActive(true);
			checkOffObject.SetActive(false);
		}
		else
		{
			checkOnObject.SetActive(false);
			checkOffObject.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {

	}

	bool isCheck()
	{
		int y = PlayerPrefs.GetInt(PlayerPrefConst.KEY_PLAYER_CHECKPOINT_Y);
		// Example: a saved Y of 12 lights every checkpoint with y up to 13. With no saved key,
		// GetInt returns 0, so only checkpoints at y 1 or lower show on.
		if (transform.position.y <= y + 1)
		{
			return true;
		}
		return false;
	}

	void saveCheckPoint()
	{
		// Both coordinates are cast to int, which drops the fraction, so an x of 4.7 is stored as
		// 4.
		PlayerPrefs.SetInt(PlayerPrefConst.KEY_PLAYER_CHECKPOINT_X, (int)transform.position.x);
		PlayerPrefs.SetInt(PlayerPrefConst.KEY_PLAYER_CHECKPOINT_Y, (int)transform.position.y);
		CheckFlagImage (true);
	}

	void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.CompareTag("MyPlayer")) {
			saveCheckPoint();
		}
	}
}
