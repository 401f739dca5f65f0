/*
 * Plays stage1 through Host.Run, which feeds key, touch and click commands over a given number of
 * frames. The tests then read the player's position, stamina, HP and rotation, along with the
 * camera, the tile layout, PlayerPrefs and the UI screens. Checkpoint and best-height values stay
 * in PlayerPrefs across Engine.Load and menu restarts within a test, and the restart tests rely on
 * this. StageStartInfo.Instance.isStartCheckPoint is shared static state, so the test that sets it
 * clears it again.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Stage1Tests {
	[Fact]
	public void UpHeld_RisesAndSpendsOneStaminaEachHalfSecond () {
		Play.Start ();
		Host.Run ("up 64");
		Assert.True (Play.Player.transform.position.y > 1);
		// Holding up for 64 frames spends two stamina, one each half second, leaving 98.
		Assert.Equal (98, Play.Player.getStamina ());
		Assert.Equal ("Flying", Play.Get ("Player").GetComponent<Animator> ().lastTrigger);
	}

	[Fact]
	public void RightAndLeft_PushAndTurnThePlayer () {
		Play.Start ();
		Host.Run ("right 16");
		Assert.True (Play.Player.rigidbody2D.velocity.x > 0);
		// Facing right is rotation y 90 and facing left is 0. Left is held for 32 frames, twice as
		// long as right, before its reversed velocity is checked.
		Assert.Equal (90, Play.Player.transform.rotation.y);
		Host.Run ("left 32");
		Assert.True (Play.Player.rigidbody2D.velocity.x < 0);
		Assert.Equal (0, Play.Player.transform.rotation.y);
	}

	[Fact]
	public void Player_IgnoresInputWhileFrozenAndEndsPlayOnceAtZeroHP () {
		Play.Start ();
		// A freeze time of 1 blocks input: no animation trigger fires and the player does not move
		// sideways.
		Play.Player.setFreezeTime (1);
		Host.Run ("up+right 32");
		Assert.Null (Play.Get ("Player").GetComponent<Animator> ().lastTrigger);
		Assert.Equal (0, Play.Player.transform.position.x);

		Play.Player.setFreezeTime (0);
		// At zero HP, input still starts no animation, the collider is switched off, and the
		// player is turned over to rotation z 180.
		Play.Player.setHP (0);
		Host.Run ("up 32");
		Assert.True (Play.Player.isGameOver ());
		Assert.Null (Play.Get ("Player").GetComponent<Animator> ().lastTrigger);
		Assert.False (Play.Get ("Player").GetComponent<BoxCollider2D> ().enabled);
		Assert.Equal (180, Play.Player.transform.rotation.z);
	}

	[Fact]
	public void TouchButtons_DoWhatTheKeysDo () {
		Play.Start ();
		// A touch at x 600 acts as the up key and one at x 200 acts as the right key, both at y
		// 50.
		Host.Run ("touch 600 50 64");
		Assert.True (Play.Player.transform.position.y > 1);
		Assert.Equal (98, Play.Player.getStamina ());
		Host.Run ("touch 200 50 16");
		Assert.True (Play.Player.rigidbody2D.velocity.x > 0);
	}

	[Fact]
	public void Camera_FollowsTheClimbThenFourUnitsOfTheFall () {
		Play.Start ();
		Transform camera = Play.Get ("Main Camera").transform;
		// The camera starts at height 2, and during the climb it stays about one unit above the
		// player.
		Assert.Equal (2, camera.position.y);
		Host.Run ("up 128");
		Assert.InRange (camera.position.y - Play.Player.transform.position.y, 0.8f, 1.2f);

		Play.Player.setHP (0);
		Engine.Frame ();
		float gameOverY = Play.Player.transform.position.y;
		while (!Play.Get ("GameOverView").activeSelf) Engine.Frame ();
		Assert.InRange (gameOverY - Play.Player.transform.position.y, 4, 4.5f);
	}

	[Fact]
	public void HeightText_CountsWholeMetresUntilGameOver () {
		Play.Start ();
		Host.Run ("up 128");
		GUIText text = Play.Get ("Score").GetComponent<GUIText> ();
		// The score shows the height truncated to whole metres plus "m". After stamina runs out
		// and two frames pass, the text no longer changes.
		Assert.Equal ((int)Play.Player.transform.position.y + "m", text.text);
		Play.Player.setStamina (0);
		Play.Frames (2);
		string atGameOver = text.text;
		Play.Frames (30);
		Assert.Equal (atGameOver, text.text);
	}

	[Fact]
	public void Background_PutsTilesInOrderAndCheckPointTilesEveryThirty () {
		Play.Start ();
		Play.MoveTo (Play.Get ("Player"), 0, 700);
		Play.Frames (80);
		var tiles = Engine.scene.Where (o => o.name.Contains ("Tile")).OrderBy (o => o.transform.position.y).ToList ();
		// Tiles lie 10 units apart from height 4, starting Tile0, Tile1, Tile2, Tile0.
		// CheckPointTile sits at 664 and 694, and the tiles reach at least the player's height of
		// 700.
		Assert.Equal (Enumerable.Range (0, tiles.Count).Select (i => 4 + 10 * i), tiles.Select (o => (int)o.transform.position.y));
		Assert.Equal (new[] { "Tile0", "Tile1", "Tile2", "Tile0" }, tiles.Take (4).Select (o => o.name));
		Assert.Equal (new[] { 664, 694 }, tiles.Where (o => o.name == "CheckPointTile").Select (o => (int)o.transform.position.y));
		Assert.True (tiles.Last ().transform.position.y >= 700);
	}

	[Fact]
	public void CheckPoint_SavesWhereItIsAndRestartsThere () {
		Play.Start ();
		Assert.True (Play.Get ("CheckPoint not reached").activeSelf);
		// Reaching height 30 saves 30 as the checkpoint and swaps the not-reached marker for the
		// reached one.
		Play.MoveTo (Play.Get ("Player"), 0, 30);
		Engine.Frame ();
		Assert.Equal (30, PlayerPrefs.GetInt (PlayerPrefConst.KEY_PLAYER_CHECKPOINT_Y));
		Assert.True (Play.Get ("CheckPoint reached").activeSelf);
		Assert.False (Play.Get ("CheckPoint not reached").activeSelf);

		// A restart at the checkpoint starts the player there and the tiles from the one under it.
		StageStartInfo.Instance.isStartCheckPoint = true;
		Engine.Load ("stage1");
		Engine.Frame ();
		Assert.InRange (Play.Player.transform.position.y, 29.9f, 30);
		Assert.Equal ("Tile2", Engine.scene.Where (o => o.name.Contains ("Tile")).OrderBy (o => o.transform.position.y).First ().name);
		// The flag would carry into later tests, so it is cleared.
		StageStartInfo.Instance.isStartCheckPoint = false;
	}

	[Theory]
	[InlineData (29, true)]
	[InlineData (28, false)]
	public void CheckPoint_ShowsReachedAtOrBelowTheSavedOne (int saved, bool reached) {
		Engine.Reset ();
		// A saved value of 29 shows the marker as reached, and 28 does not.
		PlayerPrefs.SetInt (PlayerPrefConst.KEY_PLAYER_CHECKPOINT_Y, saved);
		Host.Start ("stage1");
		Assert.Equal (reached, Play.Get ("CheckPoint reached").activeSelf);
	}

	[Fact]
	public void GameOver_ShowsResultSavesOnlyANewBestAndReports () {
		Play.Start ();
		// The player starts at 120.5 moving up at 5 with no stamina. Within 160 frames game over
		// comes at 120, which is saved as a new best, printed once as a score event, and shown
		// with a banner.
		Play.MoveTo (Play.Get ("Player"), 0, 120.5f);
		Play.Get ("Player").rigidbody2D.velocity = new Vector2 (0, 5);
		Play.Player.setStamina (0);
		string printed = Play.Printed (() => Play.Frames (160));
		GameObject view = Play.Get ("GameOverView");
		Assert.True (view.activeSelf);
		Assert.Equal (new[] { "120m", "通天閣突破", "最高記録！" }, view.GetComponents<Text> ().Select (t => t.text));
		Assert.Equal (120, PlayerPrefs.GetInt (PlayerPrefConst.KEY_PLAYER_HI_POINT));
		Assert.Single (printed.Split ('\n'), line => line.Contains ("event event score show 120"));
		Assert.Contains ("[banner shown]", printed);

		// The restarted run ends at 0 with placeholder texts, and the stored best stays at 120.
		Host.Run ("click GameOverView onClickRestart");
		Play.Player.setStamina (0);
		Play.Frames (80);
		Assert.Equal (new[] { "0m", "-", "" }, Play.Get ("GameOverView").GetComponents<Text> ().Select (t => t.text));
		Assert.Equal (120, PlayerPrefs.GetInt (PlayerPrefConst.KEY_PLAYER_HI_POINT));
	}

	[Fact]
	public void PauseButton_StopsTheClimbUntilResume () {
		Play.Start ();
		// While paused, 32 frames of up leave the height unchanged; after resume the player climbs
		// again.
		Host.Run ("click PauseButton onClickButton");
		float y = Play.Player.transform.position.y;
		Host.Run ("up 32");
		Assert.Equal (y, Play.Player.transform.position.y);
		Host.Run ("click PauseScreen onClickResume");
		Host.Run ("up 32");
		Assert.True (Play.Player.transform.position.y > y);
	}

	[Theory]
	[InlineData ("PauseScreen")]
	[InlineData ("GameOverView")]
	public void Menus_ResumeRestartCheckPointAndTitle (string screen) {
		Play.Start ();
		// A saved checkpoint at 30 is what onClickCheckPoint later restarts at.
		PlayerPrefs.SetInt (PlayerPrefConst.KEY_PLAYER_CHECKPOINT_Y, 30);
		Open (screen);
		// The camera shows the game-over view again in the next frame, so the click is checked alone.
		Play.Get (screen).SendMessage ("onClickResume");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Play.Get (screen).activeSelf);

		Open (screen);
		Host.Run ("click " + screen + " onClickRestart");
		Assert.InRange (Play.Player.transform.position.y, -0.1f, 0);
		Open (screen);
		Host.Run ("click " + screen + " onClickCheckPoint");
		Assert.InRange (Play.Player.transform.position.y, 29.9f, 30);
		Open (screen);
		Host.Run ("click " + screen + " onClickGoToTitle");
		// Going to title loads the top scene and leaves the time scale at 1.
		Assert.Equal ("top", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	/// <summary>
	/// Opens the pause screen through its button, or the game-over view by draining stamina and
	/// running 80 frames, and then checks that the screen is active.
	/// </summary>
	static void Open (string screen) {
		if (screen == "PauseScreen") {
			Host.Run ("click PauseButton onClickButton");
		} else {
			Play.Player.setStamina (0);
			Play.Frames (80);
		}
		Assert.True (Play.Get (screen).activeSelf);
	}
}
