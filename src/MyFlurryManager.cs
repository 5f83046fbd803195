/*
 * Requests and shows Flurry ads on Android for three ad spaces: banner, interstitial and video.
 * The public Show and Play methods only ask the SDK to fetch a space. Display happens later, in
 * spaceDidReceiveAdEvent, once the SDK reports that the space is filled. When a fetch fails, the
 * request goes back with the tag "flurry" so another network can be tried:
 * MyAdNetworkSelectManager handles banners and interstitials, and MyVideoAdManager handles video.
 * The Show methods and the receive callback share the two visibility flags. Start opens the Flurry
 * session with the app key.
 */
using UnityEngine;
using System;

public class MyFlurryManager : MonoBehaviour {
	public GameObject AdNetworkSelectManager;
	public MyVideoAdManager VideoAdManager;

	/// <summary>
	/// Each flag is cleared when its fetch is requested and set when the fetched ad is displayed,
	/// so repeated receive events for one request display that ad only once.
	/// </summary>
	bool isBannerVisible;
	bool isInterstitialVisible;	

	/// <summary>
	/// Subscribes to the static SDK events. OnDisable removes every one of these handlers, so a
	/// disabled or destroyed component stops getting callbacks and the static events no longer
	/// reference it.
	/// </summary>
	void OnEnable() {
		// Listen to all impression-related events
		FlurryAndroidManager.adAvailableForSpaceEvent += adAvailableForSpaceEvent;
		FlurryAndroidManager.adNotAvailableForSpaceEvent += adNotAvailableForSpaceEvent;
		FlurryAndroidManager.onAdClosedEvent += onAdClosedEvent;
		FlurryAndroidManager.onApplicationExitEvent += onApplicationExitEvent;
		FlurryAndroidManager.onRenderFailedEvent += onRenderFailedEvent;
		FlurryAndroidManager.spaceDidFailToReceiveAdEvent += spaceDidFailToReceiveAdEvent;
		FlurryAndroidManager.spaceDidReceiveAdEvent += spaceDidReceiveAdEvent;
		FlurryAndroidManager.onAdClickedEvent += onAdClickedEvent;	
		FlurryAndroidManager.onAdOpenedEvent += onAdOpenedEvent;
		FlurryAndroidManager.onVideoCompletedEvent += onVideoCompletedEvent;
	}
	
	
	void OnDisable() {
		// Remove all event handlers
		FlurryAndroidManager.adAvailableForSpaceEvent -= adAvailableForSpaceEvent;
		FlurryAndroidManager.adNotAvailableForSpaceEvent -= adNotAvailableForSpaceEvent;
		FlurryAndroidManager.onAdClosedEvent -= onAdClosedEvent;
		FlurryAndroidManager.onApplicationExitEvent -= onApplicationExitEvent;
		FlurryAndroidManager.onRenderFailedEvent -= onRenderFailedEvent;
		FlurryAndroidManager.spaceDidFailToReceiveAdEvent -= spaceDidFailToReceiveAdEvent;
		FlurryAndroidManager.spaceDidReceiveAdEvent -= spaceDidReceiveAdEvent;
		FlurryAndroidManager.onAdClickedEvent -= onAdClickedEvent;	
		FlurryAndroidManager.onAdOpenedEvent -= onAdOpenedEvent;
		FlurryAndroidManager.onVideoCompletedEvent -= onVideoCompletedEvent;
	}
	
	// Use this for initialization
	void Start () {
		FlurryAndroid.onStartSession(MyGameConstants.FLURRY_APP_API_KEY, true, false);
	}

	/// <summary>
	/// Every size other than Empty requests the same bottom banner space, and the size itself is
	/// never passed to Flurry. Clearing the flag first re-arms spaceDidReceiveAdEvent to display
	/// the next banner that arrives.
	/// </summary>
	public void ShowBanner(MyBannerSizeEnum selectedBannerSize) {
		if (selectedBannerSize == MyBannerSizeEnum.Empty)
			return;

		isBannerVisible = false;
		FlurryAndroid.fetchAdsForSpace(MyGameConstants.FLURRY_ID_BANNER, FlurryAdPlacement.BANNER_BOTTOM);
	}

	public void ShowInterstitial() {
		isInterstitialVisible = false;
		FlurryAndroid.fetchAdsForSpace(MyGameConstants.FLURRY_ID_INTERSTITIAL, FlurryAdPlacement.INTERSTITIAL);
	}	

	/// <summary>
	/// The video path keeps no visibility flag, unlike banner and interstitial, so every receive
	/// event for the video space displays it.
	/// </summary>
	public void PlayVideo() {
		FlurryAndroid.fetchAdsForSpace(MyGameConstants.FLURRY_ID_VIDEO, FlurryAdPlacement.INTERSTITIAL);
	}

	public void DestroyBanner() {
		Debug.Log("My Flurry DestroyBanner");
		FlurryAndroid.removeAd(MyGameConstants.FLURRY_ID_BANNER);
	}

	
	/////////////////////////// Flurry Callback Methods /////////////////////////
	
	void adAvailableForSpaceEvent( string adSpace )
	{
		Debug.Log ("My Flurry adAvailableForSpaceEvent: " + adSpace);
	}	
	/// <summary>
	/// Interstitial and video spaces are removed before the fallback is requested, but the banner
	/// space is not. A space matching none of the three IDs is only logged.
	/// </summary>
	void adNotAvailableForSpaceEvent( string adSpace )
	{
		Debug.Log ("My Flurry adNotAvailableForSpaceEvent: " + adSpace);
		
		if (adSpace.Equals (MyGameConstants.FLURRY_ID_BANNER)) {
			AdNetworkSelectManager.GetComponent<MyAdNetworkSelectManager>().ShowBanner_TryAnother("flurry");
			isBannerVisible = false;
		}		
		else if (adSpace.Equals (MyGameConstants.FLURRY_ID_INTERSTITIAL)) {
			FlurryAndroid.removeAd(adSpace);
			AdNetworkSelectManager.GetComponent<MyAdNetworkSelectManager>().ShowInterstitial_TryAnother("flurry");
			isInterstitialVisible = false;
		}		
		else if (adSpace.Equals (MyGameConstants.FLURRY_ID_VIDEO)) {
			FlurryAndroid.removeAd(adSpace);
			VideoAdManager.ShowVideo_TryAnother("flurry");
		}		
	}	
	/// <summary>
	/// Handles a failed fetch exactly like adNotAvailableForSpaceEvent, branch for branch.
	/// </summary>
	void spaceDidFailToReceiveAdEvent( string adSpace )
	{
		Debug.Log ("My Flurry spaceDidFailToReceiveAdEvent: " + adSpace);
		
		if (adSpace.Equals (MyGameConstants.FLURRY_ID_BANNER)) {
			AdNetworkSelectManager.GetComponent<MyAdNetworkSelectManager>().ShowBanner_TryAnother("flurry");
			isBannerVisible = false;
		}		
		else if (adSpace.Equals (MyGameConstants.FLURRY_ID_INTERSTITIAL)) {
			FlurryAndroid.removeAd(adSpace);
			AdNetworkSelectManager.GetComponent<MyAdNetworkSelectManager>().ShowInterstitial_TryAnother("flurry");
			isInterstitialVisible = false;
		}		
		else if (adSpace.Equals (MyGameConstants.FLURRY_ID_VIDEO)) {
			FlurryAndroid.removeAd(adSpace);
			VideoAdManager.ShowVideo_TryAnother("flurry");
		}		
	}	
	/// <summary>
	/// Displays the space that was just filled. For example, ShowBanner leaves the flag false, so
	/// the first receive displays the banner and sets the flag true. A second receive for the
	/// banner space is then ignored until ShowBanner is called again.
	/// </summary>
	void spaceDidReceiveAdEvent( string adSpace )
	{
		Debug.Log ("My Flurry spaceDidReceiveAdEvent: " + adSpace);
		
		if (adSpace.Equals (MyGameConstants.FLURRY_ID_BANNER)) {
			if (!isBannerVisible) {
				FlurryAndroid.displayAd(MyGameConstants.FLURRY_ID_BANNER, FlurryAdPlacement.BANNER_BOTTOM, 1000);
				isBannerVisible = true;
			}
		}
		else if (adSpace.Equals (MyGameConstants.FLURRY_ID_INTERSTITIAL)) {
			if (!isInterstitialVisible) {
				FlurryAndroid.displayAd(MyGameConstants.FLURRY_ID_INTERSTITIAL, FlurryAdPlacement.INTERSTITIAL, 1000);
				isInterstitialVisible = true;
			}			
		}
		else if (adSpace.Equals (MyGameConstants.FLURRY_ID_VIDEO)) {
			FlurryAndroid.displayAd(MyGameConstants.FLURRY_ID_VIDEO, FlurryAdPlacement.INTERSTITIAL, 1000);
		}
	}

	/// <summary>
	/// The finished video ad is removed before the reward is granted through MyVideoAdManager.
	/// </summary>
	void onVideoCompletedEvent( string adSpace )
	{
		FlurryAndroid.removeAd(adSpace);
		Debug.Log ("My Flurry onVideoCompletedEvent: " + adSpace);
		VideoAdManager.giveCoinsForPlayingVideo ();
	}

	void onAdClosedEvent( string adSpace )
	{
		Debug.Log ("My Flurry onAdClosedEvent: " + adSpace);
		FlurryAndroid.removeAd(adSpace);
	}	
	void onApplicationExitEvent( string adSpace )
	{
		Debug.Log ("My Flurry onApplicationExitEvent: " + adSpace);
	}
	void onRenderFailedEvent( string adSpace )
	{
		Debug.Log ("My Flurry onRenderFailedEvent: " + adSpace);
	}
	void onAdClickedEvent( string adSpace )
	{
		Debug.Log ("My Flurry onAdClickedEvent: " + adSpace);
	}	
	void onAdOpenedEvent( string adSpace )
	{
		Debug.Log ("My Flurry onAdOpenedEvent: " + adSpace);
	}
	
}
