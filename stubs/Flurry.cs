// Stand-in for the Flurry Android ad plug-in, which can't be had here: only the members that the game's scripts call.
// Each call is logged and no ad is ever made up; the network's answers are the events, raised by the host playing it.
using System;
using UnityEngine;

public enum FlurryAdPlacement { BANNER_BOTTOM, INTERSTITIAL }

public static class FlurryAndroid {
	public static void onStartSession(string apiKey, bool initializeAds, bool enableTestAds) {
		Debug.Log("FlurryAndroid.onStartSession " + apiKey);
	}

	public static void fetchAdsForSpace(string adSpace, FlurryAdPlacement adSize) {
		Debug.Log("FlurryAndroid.fetchAdsForSpace " + adSpace + " " + adSize);
	}

	public static void displayAd(string adSpace, FlurryAdPlacement adSize, long timeout) {
		Debug.Log("FlurryAndroid.displayAd " + adSpace + " " + adSize);
	}

	public static void removeAd(string adSpace) {
		Debug.Log("FlurryAndroid.removeAd " + adSpace);
	}
}

public static class FlurryAndroidManager {
	public static Action<string> adAvailableForSpaceEvent;
	public static Action<string> adNotAvailableForSpaceEvent;
	public static Action<string> onAdClosedEvent;
	public static Action<string> onApplicationExitEvent;
	public static Action<string> onRenderFailedEvent;
	public static Action<string> spaceDidFailToReceiveAdEvent;
	public static Action<string> spaceDidReceiveAdEvent;
	public static Action<string> onAdClickedEvent;
	public static Action<string> onAdOpenedEvent;
	public static Action<string> onVideoCompletedEvent;
}
