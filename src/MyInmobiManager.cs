/*
 * Wraps InMobi banners and interstitials on Android. Awake subscribes to the SDK events, and Start
 * initializes the SDK with the app ID and an age parameter. A failed banner or interstitial
 * request goes back to MyAdNetworkSelectManager with the tag "inmobi" so another network can try.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyInmobiManager : MonoBehaviour {

	public GameObject AdNetworkSelectManager;

	/// <summary>
	/// Cleared by ShowInterstitial and set by the first loaded or failed callback, so each request
	/// ends in at most one show or one fallback. Later callbacks for the same request are ignored.
	/// </summary>
	bool disableInterstitial;


	void Awake() {
		// listen to all the events we've enabled
		InMobiAndroidManager.onDismissInterstitialScreenEvent += onDismissInterstitialScreenEvent;
		InMobiAndroidManager.onInterstitialFailedEvent += onInterstitialFailedEvent;
		InMobiAndroidManager.onInterstitialInteractionEvent += onInterstitialInteractionEvent;
		InMobiAndroidManager.onInterstitialLoadedEvent += onInterstitialLoadedEvent;		
		InMobiAndroidManager.onLeaveApplicationEvent += onLeaveApplicationEvent;
		InMobiAndroidManager.onShowInterstitialScreenEvent += onShowInterstitialScreenEvent;
		InMobiAndroidManager.onBannerInteractionEvent += onBannerInteractionEvent;
		InMobiAndroidManager.onBannerRequestFailedEvent += onBannerRequestFailedEvent;
		InMobiAndroidManager.onBannerRequestSucceededEvent += onBannerRequestSucceededEvent;
		InMobiAndroidManager.onDismissBannerScreenEvent += onDismissBannerScreenEvent;
		InMobiAndroidManager.onShowBannerScreenEvent += onShowBannerScreenEvent;
		InMobiAndroidManager.onIncentCompletedEvent += onIncentCompletedEvent;
	}

	void Start () {
		InitializeInmobi ();
	}
	
	public void InitializeInmobi() {
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add("age", "17");
		InMobiAndroid.init(MyGameConstants.INMOBI_ID, parameters);		
	}

	/// <summary>
	/// Each of the three sizes creates a bottom-centred banner of that size; any other value,
	/// including Empty, creates nothing.
	/// </summary>
	public void ShowBanner(MyBannerSizeEnum selectedBannerSize) {
		switch (selectedBannerSize) {
			case MyBannerSizeEnum.Banner_320x50:
				InMobiAndroid.createBanner (InMobiAdPosition.InMobiAd_Position_BottomCenter, 
				                            MyGameConstants.INMOBI_ID, InMobiAdSize.InMobiAd_Size_Banner_320x50, 30);
				break;
			case MyBannerSizeEnum.Banner_468x60:
				InMobiAndroid.createBanner (InMobiAdPosition.InMobiAd_Position_BottomCenter, 
				                            MyGameConstants.INMOBI_ID, InMobiAdSize.InMobiAd_Size_Banner_468x60, 30);
				break;
			case MyBannerSizeEnum.Banner_728x90:
				InMobiAndroid.createBanner (InMobiAdPosition.InMobiAd_Position_BottomCenter, 
				                            MyGameConstants.INMOBI_ID, InMobiAdSize.InMobiAd_Size_Banner_728x90, 30);            		
				break;
		}
	}
	
	public void ShowInterstitial() {
		disableInterstitial = false;
		InMobiAndroid.loadInterstitial (MyGameConstants.INMOBI_ID);
	}
	
	public void DestroyBanner () {
		InMobiAndroid.destroyBanner();
	}

		
	/// <summary>
	/// Banner failures have no guard flag, so every failure event asks for another network.
	/// </summary>
	void onBannerRequestFailedEvent(IMErrorCode error) {
		Debug.Log ("My Inmobi onBannerRequestFailedEvent");
		AdNetworkSelectManager.GetComponent<MyAdNetworkSelectManager>().ShowBanner_TryAnother("inmobi");
	}

	void onInterstitialFailedEvent(IMErrorCode error) {
		Debug.Log ("My Inmobi onInterstitialFailedEvent");
		if (!disableInterstitial) {
			AdNetworkSelectManager.GetComponent<MyAdNetworkSelectManager>().ShowInterstitial_TryAnother("inmobi");
			disableInterstitial = true;
		}
	}
	
	/// <summary>
	/// Shows the interstitial only for the first callback after ShowInterstitial; a failure already
	/// reported for this request sets the flag and blocks the show.
	/// </summary>
	void onInterstitialLoadedEvent() {
		if (!disableInterstitial) {
			InMobiAndroid.showInterstitial();
			disableInterstitial = true;
		}
	}

	/// <summary>
	/// This and the handlers below are subscribed in Awake but do nothing.
	/// </summary>
	void onBannerRequestSucceededEvent () {
	}
	
	void onDismissInterstitialScreenEvent () {
	}
	
	void onInterstitialInteractionEvent (Dictionary<string,object> data) {		
	}
	
	void onLeaveApplicationEvent () {		
	}
	
	void onShowInterstitialScreenEvent () {		
	}

	void onIncentCompletedEvent(Dictionary<string,object> data) {	
	}
	
	void onBannerInteractionEvent (Dictionary<string,object> data) {	
	}
	
	void onDismissBannerScreenEvent () {
	}
	
	void onShowBannerScreenEvent () {		
	}
}
