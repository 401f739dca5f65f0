using UnityEngine;

public class SpotMaster {
	/// <summary>
	/// Spots in order of height; SpotButton.index points into this.
	/// </summary>
	public static Spot[] master = {
		new Spot(108, "通天閣", "https://ja.wikipedia.org/wiki/通天閣"),
		new Spot(296, "横浜ランドマークタワー", "https://ja.wikipedia.org/wiki/横浜ランドマークタワー"),
		new Spot(300, "あべのハルカス", "https://ja.wikipedia.org/wiki/あべのハルカス"),
		new Spot(333, "東京タワー", "https://ja.wikipedia.org/wiki/東京タワー"),
		new Spot(634, "東京スカイツリー", "https://ja.wikipedia.org/wiki/東京スカイツリー"),
		new Spot(3776, "富士山", "https://ja.wikipedia.org/wiki/富士山"),
		new Spot(8848, "エベレスト", "https://ja.wikipedia.org/wiki/エベレスト"),
	};

	/// <summary>
	/// 高さまでに突破した一番高いスポットを取る。最初のスポットより低ければnull
	/// </summary>
	public static Spot GetSpotWithHeight(float height)
	{
		Spot passed = null;
		foreach (Spot spot in master)
		{
			// Spots ascend, so the last match is the highest passed; equal counts: 108 gives the
			// first spot, and anything below 108 gives null.
			if (spot.height <= height)
			{
				passed = spot;
			}
		}
		return passed;
	}
}
