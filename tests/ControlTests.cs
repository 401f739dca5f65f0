using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ControlTests {
	[Fact]
	public void Spots_ShowWhatTheBestReachesAndOpenOnlyThoseLinks () {
		Engine.Reset ();
		// A best of 120 passes only the 108 spot, so only Spot0 is unlocked.
		PlayerPrefs.SetInt (PlayerPrefConst.KEY_PLAYER_HI_POINT, 120);
		Host.Start ("top");
		Assert.True (Play.Get ("Spot0 unlocked").activeSelf);
		Assert.False (Play.Get ("Spot0 locked").activeSelf);
		Assert.Equal (new[] { "通天閣", "108m" }, Play.Get ("Spot0 unlocked").GetComponents<Text> ().Select (t => t.text));
		Assert.True (Play.Get ("Spot1 locked").activeSelf);
		Assert.False (Play.Get ("Spot1 unlocked").activeSelf);

		// Clicking the locked Spot1 prints nothing, so only one link is opened.
		string printed = Play.Printed (() => {
			Host.Run ("click Spot0 onClickButton");
			Host.Run ("click Spot1 onClickButton");
		});
		Assert.Equal ("URL :https://ja.wikipedia.org/wiki/通天閣\nOpenURL https://ja.wikipedia.org/wiki/通天閣\n", printed);

		Host.Run ("click CloseButton onClickButton");
		Assert.Equal ("top", Application.loadedLevelName);
		// A frame count of 1 after the click's frame shows "top" was loaded anew.
		Assert.Equal (1, Engine.frameCount);
	}

	[Theory]
	[InlineData (0, false)]
	[InlineData (107, false)]
	[InlineData (108, true)]
	public void Spot_IsGettedOnceTheBestReachesIt (int best, bool getted) {
		Engine.Reset ();
		PlayerPrefs.SetInt (PlayerPrefConst.KEY_PLAYER_HI_POINT, best);
		Assert.Equal (getted, SpotMaster.master[0].isGetted ());
	}

	[Theory]
	[InlineData (107, null)]
	[InlineData (108, "通天閣")]
	[InlineData (299, "横浜ランドマークタワー")]
	[InlineData (300, "あべのハルカス")]
	[InlineData (9000, "エベレスト")]
	public void SpotMaster_GivesTheHighestSpotAtOrBelow (int height, string name) {
		Assert.Equal (name, SpotMaster.GetSpotWithHeight (height)?.name);
	}

	static T Pad<T> () where T : TouchPad, new () {
		Engine.Reset ();
		T pad = new GameObject ("Pad").AddComponent<T> ();
		// The zone's centre is 100, 100 and its half-width 100. Steering is clamped to -1 to 1.
		pad.touchZoneRect = new Rect (0, 0, 200, 200);
		pad.interpolateTime = 64;
		return pad;
	}

	[Fact]
	public void TouchPadPositional_SteersFromTheZoneCentreWithinOne () {
		TouchPadPositional pad = Pad<TouchPadPositional> ();
		// A touch that begins outside the zone does not steer; at 150 the reading is (150 - 100) /
		// 100 = 0.5.
		Play.Touch (300, 100, TouchPhase.Began);
		Assert.Equal (0, pad.position.x);
		Play.Touch (150, 100, TouchPhase.Began);
		Assert.Equal (0.5f, pad.position.x);
		Play.Touch (350, 0, TouchPhase.Moved);
		Assert.Equal (new Vector2 (1, -1), pad.position);
		Play.Touch (150, 100, TouchPhase.Ended);
		Assert.Equal (Vector2.zero, pad.position);
	}

	[Fact]
	public void TouchPadRelativePositional_SteersFromWhereTheFingerLanded () {
		TouchPadRelativePositional pad = Pad<TouchPadRelativePositional> ();
		Play.Touch (50, 50, TouchPhase.Began);
		Assert.Equal (Vector2.zero, pad.position);
		// Measured from the landing point: (100 - 50) / 100 = 0.5 and (30 - 50) / 100 = -0.2.
		Play.Touch (100, 30, TouchPhase.Moved);
		Assert.Equal (new Vector2 (0.5f, -0.2f), pad.position);
		Play.Touch (400, 50, TouchPhase.Moved);
		Assert.Equal (1, pad.position.x);
		Play.Touch (400, 50, TouchPhase.Ended);
		Assert.Equal (Vector2.zero, pad.position);
	}

	[Theory]
	[InlineData (TouchPad.ReturnStyleOption.Linear, 0.7375f)]
	[InlineData (TouchPad.ReturnStyleOption.Curved, 0.75f)]
	public void TouchPadSwipe_SteersByTheSwipeAndReturnsToZero (TouchPad.ReturnStyleOption style, float afterLift) {
		TouchPadSwipe pad = Pad<TouchPadSwipe> ();
		pad.autoReturnStyle = style;
		Play.Touch (100, 100, TouchPhase.Began);
		// A 40-pixel swipe reads 0.8. After the lift, the return style sets how fast it falls back
		// to 0.
		Play.Touch (60, 100, TouchPhase.Moved);
		Assert.Equal (0.8f, pad.position.x, 4);
		Play.Touch (20, 100, TouchPhase.Ended);
		Assert.Equal (afterLift, pad.position.x, 4);
		Play.Frames (64);
		Assert.Equal (0, pad.position.x, 1);
	}

	class ClickCounter : GUITextBase {
		public int clicks;

		protected override void onClick (Touch touch) { clicks++; }
	}

	[Fact]
	public void TextButton_ClicksOnATouchOnItsText () {
		Engine.Reset ();
		var button = new GameObject ("Text");
		button.AddComponent<GUIText> ().screenRect = new Rect (0, 0, 100, 50);
		ClickCounter counter = button.AddComponent<ClickCounter> ();
		// 150 lies right of the 100-wide text, so the first touch misses it.
		Play.Touch (150, 25, TouchPhase.Began);
		Assert.Equal (0, counter.clicks);
		Play.Touch (50, 25, TouchPhase.Began);
		Assert.Equal (1, counter.clicks);
	}

	[Fact]
	public void DialogBackground_IsInsetByDensityIndependentMargins () {
		Play.Start ();
		Host.Run ("click PauseButton onClickButton");
		// At 320 dpi the margins are 20 and 40 pixels: 720 - 40 = 680 and 1280 - 80 = 1200. At 160
		// dpi they halve.
		Assert.Equal (new Rect (20, 40, 680, 1200), GUI.drawn.Single ().position);
		Screen.dpi = 160;
		Engine.Frame ();
		Assert.Equal (new Rect (10, 20, 700, 1240), GUI.drawn.Single ().position);
	}
}
