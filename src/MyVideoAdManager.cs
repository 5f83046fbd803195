using UnityEngine;

public class MyVideoAdManager : MonoBehaviour {

	public void giveCoinsForPlayingVideo() {
		MyPlayerPrefsManager.saveCoin(MyPlayerPrefsManager.loadCoin() + MyGameConstants.COIN_WATCH_VIDEO);
		Debug.Log("My VideoAdManager giveCoinsForPlayingVideo: " + MyGameConstants.COIN_WATCH_VIDEO);
	}

	// Flurry is the game's only video network: when it has no video, none is left to try.
	public void ShowVideo_TryAnother(string failedAdNetwork) {
		Debug.Log("My VideoAdManager: no video available after " + failedAdNetwork);
	}
}
