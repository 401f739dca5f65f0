/*
 * Pause menu handlers. Each one sets Time.timeScale back to 1, since the pause button set it to 0,
 * then hides the menu or loads a scene. The stage1 handlers also choose whether the player starts
 * at the saved checkpoint.
 */
using UnityEngine;

public class PauseScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void onClickResume()
	{
		Time.timeScale = 1f;
		gameObject.SetActive(false);
	}

	void onClickRestart()
	{
		Time.timeScale = 1f;
		StageStartInfo.Instance.isStartCheckPoint = false;
		Application.LoadLevel ("stage1");
	}

	void onClickCheckPoint()
	{
		Time.timeScale = 1f;
		StageStartInfo.Instance.isStartCheckPoint = true;
		Application.LoadLevel ("stage1");
	}

	void onClickGoToTitle()
	{
		Time.timeScale = 1f;
		Application.LoadLevel ("top");
	}
}
