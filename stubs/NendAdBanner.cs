// Stand-in for the ad network's banner plug-in: it shows no ad and prints when the banner is
// shown or hidden.
using System;
using UnityEngine;

public class NendAdBanner : MonoBehaviour {
	bool shown;

	public void Show () {
		if (!shown) Console.WriteLine ("[banner shown]");
		shown = true;
	}

	public void Hide () {
		if (shown) Console.WriteLine ("[banner hidden]");
		shown = false;
	}
}
