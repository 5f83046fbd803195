/*
 * Drives the ad flows end to end: each case calls the selector or the Flurry manager, raises the
 * networks' events by hand, then counts the log lines that the plug-in calls print. Logged matches
 * whole lines exactly, so an expected count of 1 also proves that a call did not repeat.
 */
using UnityEngine;
using Xunit;

// The ad networks' answers are raised here, as the plug-ins would raise them.
public class AdTests : GameTest {
	/// <summary>
	/// These are the ad space names, used both in the expected log lines and as the argument that
	/// events carry.
	/// </summary>
	const string Banner = MyGameConstants.FLURRY_ID_BANNER;
	const string Interstitial = MyGameConstants.FLURRY_ID_INTERSTITIAL;
	const string Video = MyGameConstants.FLURRY_ID_VIDEO;
	MyAdNetworkSelectManager adNetworks => Find<MyAdNetworkSelectManager>("AdNetworkSelectManager");

	/// <summary>
	/// Each space receives its event twice, yet displayAd is logged once per space, so a second
	/// arrival of an ad is ignored.
	/// </summary>
	[Fact]
	public void BannerAndInterstitialFromFlurryAreDisplayedOnce() {
		adNetworks.ShowBanner(MyBannerSizeEnum.Banner_320x50);
		adNetworks.ShowInterstitial();
		Assert.Equal(1, Logged("FlurryAndroid.fetchAdsForSpace " + Banner + " BANNER_BOTTOM"));
		Assert.Equal(1, Logged("FlurryAndroid.fetchAdsForSpace " + Interstitial + " INTERSTITIAL"));
		foreach (string adSpace in new[] {Banner, Interstitial, Banner, Interstitial}) {
			FlurryAndroidManager.spaceDidReceiveAdEvent(adSpace);
		}
		Assert.Equal(1, Logged("FlurryAndroid.displayAd " + Banner + " BANNER_BOTTOM"));
		Assert.Equal(1, Logged("FlurryAndroid.displayAd " + Interstitial + " INTERSTITIAL"));
	}

	/// <summary>
	/// InMobi gets the size first asked for. After InMobi fails, the chain ends in the log, and
	/// Flurry was fetched only once, so the order does not wrap around.
	/// </summary>
	[Fact]
	public void BannerFallsBackFromFlurryToInMobiWithTheSizeAskedForThenStops() {
		adNetworks.ShowBanner(MyBannerSizeEnum.Banner_468x60);
		FlurryAndroidManager.adNotAvailableForSpaceEvent(Banner);
		Assert.Equal(1, Logged("InMobiAndroid.createBanner InMobiAd_Position_BottomCenter InMobiAd_Size_Banner_468x60"));
		InMobiAndroidManager.onBannerRequestFailedEvent(IMErrorCode.NO_FILL);
		Assert.Equal(1, Logged("My AdNetworkSelectManager: no network had a banner"));
		Assert.Equal(1, Logged("FlurryAndroid.fetchAdsForSpace " + Banner + " BANNER_BOTTOM"));
	}

	/// <summary>
	/// With Empty, nothing is fetched. DestroyBanner still calls each network's removal even though
	/// no banner was shown.
	/// </summary>
	[Fact]
	public void EmptyBannerAsksForNothingAndDestroyBannerRemovesEachNetworksBanner() {
		adNetworks.ShowBanner(MyBannerSizeEnum.Empty);
		Assert.DoesNotContain("fetchAdsForSpace", log.ToString());
		adNetworks.FlurryManager.DestroyBanner();
		adNetworks.InmobiManager.DestroyBanner();
		Assert.Equal(1, Logged("FlurryAndroid.removeAd " + Banner));
		Assert.Equal(1, Logged("InMobiAndroid.destroyBanner"));
	}

	/// <summary>
	/// A Flurry failure removes its space before InMobi loads, and a second loaded event shows
	/// nothing more. Starting again from "flurry", two InMobi failures give one "no network" line.
	/// </summary>
	[Fact]
	public void InterstitialFallsBackToInMobiWhichShowsOnceOrFallsBackOnce() {
		adNetworks.ShowInterstitial();
		FlurryAndroidManager.spaceDidFailToReceiveAdEvent(Interstitial);
		Assert.Equal(1, Logged("FlurryAndroid.removeAd " + Interstitial));
		Assert.Equal(1, Logged("InMobiAndroid.loadInterstitial " + MyGameConstants.INMOBI_ID));
		InMobiAndroidManager.onInterstitialLoadedEvent();
		InMobiAndroidManager.onInterstitialLoadedEvent();
		Assert.Equal(1, Logged("InMobiAndroid.showInterstitial"));

		adNetworks.ShowInterstitial_TryAnother("flurry");
		InMobiAndroidManager.onInterstitialFailedEvent(IMErrorCode.NO_FILL);
		InMobiAndroidManager.onInterstitialFailedEvent(IMErrorCode.NO_FILL);
		Assert.Equal(1, Logged("My AdNetworkSelectManager: no network had an interstitial"));
	}

	/// <summary>
	/// The first start has already saved COIN_FIRST_TIME, so a completed video leaves
	/// COIN_FIRST_TIME + COIN_WATCH_VIDEO saved.
	/// </summary>
	[Fact]
	public void WatchedVideoIsRemovedAndPaysCoinsOnTopOfTheSavedOnes() {
		adNetworks.FlurryManager.PlayVideo();
		Assert.Equal(1, Logged("FlurryAndroid.fetchAdsForSpace " + Video + " INTERSTITIAL"));
		FlurryAndroidManager.spaceDidReceiveAdEvent(Video);
		Assert.Equal(1, Logged("FlurryAndroid.displayAd " + Video + " INTERSTITIAL"));
		FlurryAndroidManager.onVideoCompletedEvent(Video);
		Assert.Equal(1, Logged("FlurryAndroid.removeAd " + Video));
		Assert.Equal(MyGameConstants.COIN_FIRST_TIME + MyGameConstants.COIN_WATCH_VIDEO, MyPlayerPrefsManager.loadCoin());
	}

	/// <summary>
	/// The failure removes the video space and hands "flurry" to the video manager, which only
	/// logs, so the coins stay at COIN_FIRST_TIME.
	/// </summary>
	[Fact]
	public void WithNoVideoTheVideoAdManagerSaysNoneIsAvailable() {
		adNetworks.FlurryManager.PlayVideo();
		FlurryAndroidManager.spaceDidFailToReceiveAdEvent(Video);
		Assert.Equal(1, Logged("FlurryAndroid.removeAd " + Video));
		Assert.Equal(1, Logged("My VideoAdManager: no video available after flurry"));
		Assert.Equal(MyGameConstants.COIN_FIRST_TIME, MyPlayerPrefsManager.loadCoin());
	}
}
