// Stand-in for the Appodeal ad service (AppodealAds.Unity.Api): shows no ad. It writes one line
// naming the ad type asked for and answers false, as when no ad is shown.
using System;

namespace AppodealAds.Unity.Api {

public class Appodeal {
	public static bool show (int adTypes) {
		Console.WriteLine ("ad asked for: type " + adTypes + " (no ad shown)");
		return false;
	}
}
}
