// Stand-in for the analytics plug-in: it sends nothing and prints each hit.
using System;
using UnityEngine;

public class CGoogleAnalytics : MonoBehaviour {
	public GoogleAnalyticsTracker analytics = new GoogleAnalyticsTracker ();
}

public class GoogleAnalyticsTracker {
	public void TrackSession (bool start) {
		Console.WriteLine ("[analytics] session " + (start ? "start" : "end"));
	}

	public void TrackScreenview (string screenName) {
		Console.WriteLine ("[analytics] screen " + screenName);
	}

	public void TrackEvent (string category, string action, string label, int value) {
		Console.WriteLine ("[analytics] event " + category + " " + action + " " + label + " " + value);
	}

	public void SetCustomDimension (int index, string value) {
		Console.WriteLine ("[analytics] dimension " + index + " = " + value);
	}
}
