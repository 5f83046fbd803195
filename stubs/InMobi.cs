// Stand-in for the InMobi Android ad plug-in, which can't be had here: only the members that the game's scripts call.
// Each call is logged and no ad is ever made up; the network's answers are the events, raised by the host playing it.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum InMobiAdPosition { InMobiAd_Position_BottomCenter }

public enum InMobiAdSize { InMobiAd_Size_Banner_320x50, InMobiAd_Size_Banner_468x60, InMobiAd_Size_Banner_728x90 }

public enum IMErrorCode { NO_FILL }

public static class InMobiAndroid {
	public static void init(string appId, Dictionary<string, string> requestParams) {
		Debug.Log("InMobiAndroid.init " + appId + " " + string.Join(" ", requestParams));
	}

	public static void createBanner(InMobiAdPosition position, string appId, InMobiAdSize size, int refreshInterval) {
		Debug.Log("InMobiAndroid.createBanner " + position + " " + size);
	}

	public static void loadInterstitial(string appId) {
		Debug.Log("InMobiAndroid.loadInterstitial " + appId);
	}

	public static void showInterstitial() {
		Debug.Log("InMobiAndroid.showInterstitial");
	}

	public static void destroyBanner() {
		Debug.Log("InMobiAndroid.destroyBanner");
	}
}

public static class InMobiAndroidManager {
	public static Action onDismissInterstitialScreenEvent;
	public static Action<IMErrorCode> onInterstitialFailedEvent;
	public static Action<Dictionary<string, object>> onInterstitialInteractionEvent;
	public static Action onInterstitialLoadedEvent;
	public static Action onLeaveApplicationEvent;
	public static Action onShowInterstitialScreenEvent;
	public static Action<Dictionary<string, object>> onBannerInteractionEvent;
	public static Action<IMErrorCode> onBannerRequestFailedEvent;
	public static Action onBannerRequestSucceededEvent;
	public static Action onDismissBannerScreenEvent;
	public static Action onShowBannerScreenEvent;
	public static Action<Dictionary<string, object>> onIncentCompletedEvent;
}
