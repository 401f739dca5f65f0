using UnityEngine;

public class PauseButton : MonoBehaviour {
	public GameObject pauseScreen;

	// Use this for initialization
	void Start () {
		pauseScreen.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void onClickButton()
	{
		pauseScreen.SetActive (true);
		// Pausing by setting timeScale to 0 also freezes deltaTime, so the game-over freeze and
		// stamina timers stop too.
		Time.timeScale = 0f;
	}
}
