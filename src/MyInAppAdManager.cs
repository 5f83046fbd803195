/*
 * Builds the in-app ad list screen each time it is enabled or the app resumes from pause. It stops
 * any pending download, empties the grid and, if the network is reachable, posts a form and
 * rebuilds the list from the reply. The loading label shows while waiting; the no-connection label
 * shows when there is no network or the request fails.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MyInAppAdManager : MonoBehaviour {
	public GameObject LblAdOrder_Prefab;
	public GameObject lbl_verifyInternet;
	public GameObject lbl_loading;
	public GameObject BackButton;

	void Awake () {
		if(BackButton != null){
			UIEventListener.Get(BackButton).onClick = BackButtonOnClick;
		}
	}

	void OnEnable () {
		StopAllCoroutines ();
		DestroyInAppAdButtons ();

		if (IsThereInternetConnection ()) {
			lbl_verifyInternet.SetActive (false);
			lbl_loading.SetActive (true);
			StartCoroutine (loadAdsNew ());
		} else {
			lbl_verifyInternet.SetActive (true);
			lbl_loading.SetActive (false);
		}
	}
	void OnApplicationPause(bool pause) {
		if (!pause)
			OnEnable ();
	}

	private void DestroyInAppAdButtons() {
		GameObject grid = GameObject.Find("/UI Root/Camera/InAppAdScreen/Scrollview/Grid");
		
		while (grid.transform.childCount > 0) {
			NGUITools.Destroy(grid.transform.GetChild(0).gameObject);
		}
		grid.GetComponent<UIGrid>().Reposition ();
	}

	void BackButtonOnClick(GameObject receivedObj){
		GameObject.Find("SoundManager").GetComponent<MySoundManager>().PlaySoundClick();
		GameObject.Find("GameManager").GetComponent<MyScreensLoader>().GoBack();
	}

	IEnumerator loadAdsNew() {
		WWWForm form = new WWWForm ();
		form.AddField("platform", MyGameConstants.IN_APP_AD_PLATFORM);
		form.AddField("language", Localization.language);
	
		WWW InAppAdData = new WWW(MyGameConstants.IN_APP_AD_URL, form);
		yield return InAppAdData;
		
		lbl_loading.SetActive (false);

		if(InAppAdData.error != null)
		{
			Debug.Log(InAppAdData.error);
			lbl_verifyInternet.SetActive (true);
		}
		else
		{
			showAd (InAppAdData.text);
		}
	}

	private void showAd(string adString) {
		GameObject grid = GameObject.Find("/UI Root/Camera/InAppAdScreen/Scrollview/Grid");
		// The reply is pipe-separated with four fields per app: name, description with <br> turned
		// into newlines, icon file and URL. Integer division drops any incomplete group; for
		// example, 9 fields give 2 apps and the ninth field is ignored.
		string[] adStructure = adString.Split('|');

		int GameCount = adStructure.Length / 4;

		for (int i=0; i < GameCount; i++) {
			GameObject newAppButton = NGUITools.AddChild(grid, LblAdOrder_Prefab);
			// Each button is named 7000 plus its index, for example 7001 for the second app, while
			// the order label shown to the player counts from 1.
			newAppButton.name = (MyGameConstants.PREFIX_IN_APP_AD_ID + i).ToString();
				
			MyInAppAdButtonManager buttonManager = newAppButton.GetComponent<MyInAppAdButtonManager>();
			buttonManager.appOrder = (i+1).ToString();
			buttonManager.appName = adStructure[i*4];
			buttonManager.appDescription = adStructure[i*4+1].Replace("<br>","\n");
			buttonManager.appIcon = adStructure[i*4+2];
			buttonManager.appURL = adStructure[i*4+3];

			UIEventListener.Get(newAppButton).onClick = AdButtonOnClick;
		}
		grid.GetComponent<UIGrid>().Reposition();

		GameObject In_App_AD_Scrollview = GameObject.Find("/UI Root/Camera/InAppAdScreen/Scrollview");
		// Moves the scroll bar back to the start once the list is rebuilt.
		In_App_AD_Scrollview.GetComponent<UIScrollBar>().value = 0.0f;
	}

	private void AdButtonOnClick(GameObject ReceivedGO){
		GameObject.Find("SoundManager").GetComponent<MySoundManager>().PlaySoundClick();
		Application.OpenURL(ReceivedGO.GetComponent<MyInAppAdButtonManager>().appURL);
	}

	private bool IsThereInternetConnection() {
		if (Application.internetReachability != NetworkReachability.NotReachable)
			return true;
		else
			return false;
	}	
}
