/*
 * Chooses which ad network serves a banner or an interstitial, walking AdNetworkOrder from its
 * first entry. When a network has no ad, its manager calls a _TryAnother method with its own name,
 * and the next name in the order is tried. After the last name, the default case logs that no
 * network had one.
 */
using UnityEngine;
using System;

public class MyAdNetworkSelectManager : MonoBehaviour {
	public MyFlurryManager FlurryManager;
	public MyInmobiManager InmobiManager;
	// The names that the managers pass when they have no ad.
	public string[] AdNetworkOrder = new string[] {"flurry", "inmobi"};

	/// <summary>
	/// Stored only by the public ShowBanner, so a fallback network gets the same size; with 468x60,
	/// InMobi is asked for 468x60 too.
	/// </summary>
	private MyBannerSizeEnum bannerSize;

	public void ShowBanner(MyBannerSizeEnum selectedBannerSize) {
		bannerSize = selectedBannerSize;
		ShowBanner(AdNetworkOrder[0]);
	}

	public void ShowInterstitial() {
		ShowInterstitial(AdNetworkOrder[0]);
	}

	public void ShowBanner_TryAnother(string failedAdNetwork) {
		ShowBanner(NextAdNetwork(failedAdNetwork));
	}

	public void ShowInterstitial_TryAnother(string failedAdNetwork) {
		ShowInterstitial(NextAdNetwork(failedAdNetwork));
	}

	// The network after the given one in the order; null after the last.
	private string NextAdNetwork(string adNetwork) {
		// IndexOf gives -1 for an unknown name, so the walk restarts at index 0. For "inmobi",
		// 1+1=2 is past the end, so the result is null.
		int next = Array.IndexOf(AdNetworkOrder, adNetwork) + 1;
		return next < AdNetworkOrder.Length ? AdNetworkOrder[next] : null;
	}

	private void ShowBanner(string adNetwork) {
		// Only these two names dispatch, so any other name in AdNetworkOrder falls to the log.
		switch (adNetwork) {
			case "flurry": FlurryManager.ShowBanner(bannerSize); break;
			case "inmobi": InmobiManager.ShowBanner(bannerSize); break;
			default: Debug.Log("My AdNetworkSelectManager: no network had a banner"); break;
		}
	}

	private void ShowInterstitial(string adNetwork) {
		switch (adNetwork) {
			case "flurry": FlurryManager.ShowInterstitial(); break;
			case "inmobi": InmobiManager.ShowInterstitial(); break;
			default: Debug.Log("My AdNetworkSelectManager: no network had an interstitial"); break;
		}
	}
}
