/*
 * Game over panel that shows the ad banner each frame while active. Each click handler sets the
 * time scale back to 1 before closing the panel or loading a scene. Restart and checkpoint set
 * StageStartInfo to choose where stage1 begins.
 */
using UnityEngine;

public class GameOverControl : MonoBehaviour {
	public NendAdBanner banner;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.activeSelf)
		{
			banner.Show ();
		} else {
			banner.Hide();
		}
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
