/*
 * Fills the result screen for a score in metres: the spot passed, looked up by height in
 * SpotMaster, and a new-record mark when the score beats the stored high score. It also reports
 * the score to analytics when ga is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameResult : MonoBehaviour {
	public Text resultScoreText;
	public Text resultSpotText;
	public Text hiScoreText;
	public CGoogleAnalytics ga;

	// Use this for initialization
	void Start () {
		hiScoreText.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setScore(int score)
	{
		resultScoreText.text = score + "m";

		Spot spot = SpotMaster.GetSpotWithHeight (score);
		if (spot != null) {
			resultSpotText.text = spot.name + "突破";
				} else {
			resultSpotText.text = "-";
				}

		// This read must happen before PlayerControl.saveScore stores the new value, or the record
		// mark would never show. PlayerControl.gameOver calls setScore first.
		int hiScore = PlayerPrefs.GetInt(PlayerPrefConst.KEY_PLAYER_HI_POINT, 0);
		if (hiScore < score)
		{
			hiScoreText.text = "最高記録！";
		}
		else
		{
			hiScoreText.text = string.Empty;
		}

		// googleアナリティクス
		if (ga != null)
		{
			// The session is opened and closed around the screen view, the event and custom
			// dimension 1, which carries the score as a string.
			ga.analytics.TrackSession(true);
			ga.analytics.TrackScreenview("gameover screen");
			ga.analytics.TrackEvent("event", "score", "show", score);
			ga.analytics.SetCustomDimension(1, "" + score);
			ga.analytics.TrackSession(false);
		}
	}
}
