/*
 * Holds one string constant, the Google Analytics tracking code.
 */
using UnityEngine;

public class GoogleAnalyticsConst{
	public const string TRACKING_CODE = "UA-XXXXXXXX-X";
}
