// Stand-ins for the three plug-ins the scripts call, plain and with no network:
// EasyButton (an on-screen touch button the host presses), Heyzap ads and AdMob ads (they write the ad they show).
using System;
using UnityEngine;

public class EasyButton : MonoBehaviour {
	public enum ButtonState { None, Down, Press, Up }

	public ButtonState buttonState = ButtonState.None;
}

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 1;
	static string publisherId;

	public static void start(string publisherId, int options) {
		HeyzapAds.publisherId = publisherId;
	}
}

public static class HZInterstitialAd {
	public static void show(string tag) {
		Console.WriteLine("Heyzap interstitial: " + tag);
	}
}

public static class AdMob {
	static bool interstitialReady;

	public static void init(string androidId, string iosId) {
	}

	public static void requestInterstital(string androidUnitId, string iosUnitId) {
		// Ready at once, unlike AdMob, which must first load the ad.
		interstitialReady = true;
	}

	public static bool isInterstitalReady() {
		return interstitialReady;
	}

	public static void displayInterstital() {
		Console.WriteLine("AdMob interstitial");
		interstitialReady = false;
	}

	public static void destroyBanner() {
		Console.WriteLine("AdMob banner destroyed");
	}
}
