// What the game's scene holds, built as Unity would load it: the objects, their scripts and the wiring of
// their public fields, then the scripts' lifecycle (UnityHost.LoadScene). Art is left blank.
using UnityEngine;

/// <summary>
/// Everything is built and wired before UnityHost.LoadScene at the end, so no script gets Awake,
/// OnEnable or Start until every public field holds its object.
/// </summary>
public static class Scene {
	// Hidden until shown through MyScreensLoader, by the game's buttons that are not in these scripts.
	public static GameObject HintDialogBox, InAppAdScreen;

	public static void Load() {
		GameObject gameManager = new GameObject("GameManager");
		gameManager.AddComponent<MyGameManager>();

		GameObject soundManager = new GameObject("SoundManager");
		// AddComponent follows MySoundManager's RequireComponent, so an AudioSource is added to
		// the same object first.
		soundManager.AddComponent<MySoundManager>().SoundClick = new AudioClip {name = "click"};

		GameObject adNetworkSelectManager = new GameObject("AdNetworkSelectManager");
		MyAdNetworkSelectManager adNetworkSelect = adNetworkSelectManager.AddComponent<MyAdNetworkSelectManager>();
		// Both network managers sit on the selector's own object and are handed that object back
		// in their AdNetworkSelectManager field.
		adNetworkSelect.FlurryManager = adNetworkSelectManager.AddComponent<MyFlurryManager>();
		adNetworkSelect.FlurryManager.AdNetworkSelectManager = adNetworkSelectManager;
		adNetworkSelect.InmobiManager = adNetworkSelectManager.AddComponent<MyInmobiManager>();
		adNetworkSelect.InmobiManager.AdNetworkSelectManager = adNetworkSelectManager;

		GameObject videoAdManager = new GameObject("VideoAdManager");
		// The video manager is a root of its own, and only the Flurry manager holds a reference to
		// it.
		adNetworkSelect.FlurryManager.VideoAdManager = videoAdManager.AddComponent<MyVideoAdManager>();

		GameObject uiRoot = new GameObject("UI Root");
		GameObject camera = Child(uiRoot, "Camera");
		// Hidden, so GameObject.Find misses it and its scripts get no lifecycle call until
		// ShowScreen activates it.
		gameManager.GetComponent<MyScreensLoader>().StartScreen = Hidden(Child(camera, "StartScreen"));

		// Also kept in a static field, because Find cannot reach an inactive object.
		GameObject hintDialogBox = HintDialogBox = Hidden(Child(camera, "HintDialogBox"));
		MyHintDialogBoxManager hintDialog = hintDialogBox.AddComponent<MyHintDialogBoxManager>();
		hintDialog.SolveHintIcon = Child(hintDialogBox, "SolveHintIcon").AddComponent<UISprite>();
		hintDialog.ShowLetterHintIcon = Child(hintDialogBox, "ShowLetterHintIcon").AddComponent<UISprite>();
		hintDialog.RemoveLetterHintIcon = Child(hintDialogBox, "RemoveLetterHintIcon").AddComponent<UISprite>();
		hintDialog.UILabelTitle = Child(hintDialogBox, "Title").AddComponent<UILabel>();
		hintDialog.UILabelMessage = Child(hintDialogBox, "Message").AddComponent<UILabel>();
		hintDialog.OkButton = Child(hintDialogBox, "OkButton");
		hintDialog.CancelButton = Child(hintDialogBox, "CancelButton");

		GameObject inAppAdScreen = InAppAdScreen = Hidden(Child(camera, "InAppAdScreen"));
		MyInAppAdManager inAppAd = inAppAdScreen.AddComponent<MyInAppAdManager>();
		GameObject scrollview = Child(inAppAdScreen, "Scrollview");
		scrollview.AddComponent<UIScrollBar>();
		Child(scrollview, "Grid").AddComponent<UIGrid>();
		inAppAd.lbl_verifyInternet = Child(inAppAdScreen, "lbl_verifyInternet");
		inAppAd.lbl_loading = Child(inAppAdScreen, "lbl_loading");
		inAppAd.BackButton = Child(inAppAdScreen, "BackButton");

		// The prefab of a more-apps button: not in the scene, copied under the Grid.
		GameObject inAppAdButton = new GameObject("InAppAdButton");
		// This object is never passed to LoadScene, so it is no root: Find never sees it and its
		// scripts never start. NGUITools.AddChild copies it and runs the lifecycle on the copy.
		inAppAdButton.AddComponent<MyInAppAdButtonManager>();
		Child(inAppAdButton, "Order").AddComponent<UILabel>();
		Child(inAppAdButton, "Name").AddComponent<UILabel>();
		Child(inAppAdButton, "Description").AddComponent<UILabel>();
		Child(inAppAdButton, "Icon").AddComponent<UITexture>();
		inAppAd.LblAdOrder_Prefab = inAppAdButton;

		// The roots' order sets the order of the calls: every active script in all five roots gets
		// Awake and OnEnable, from GameManager through UI Root, before any script gets Start.
		UnityHost.LoadScene(gameManager, soundManager, adNetworkSelectManager, videoAdManager, uiRoot);
	}

	static GameObject Child(GameObject parent, string name) {
		GameObject child = new GameObject(name);
		// Children are appended, so their order is the order of the Child calls, which is what
		// GetChild sees.
		child.transform.SetParent(parent.transform);
		return child;
	}

	static GameObject Hidden(GameObject go) {
		// The flag is set directly rather than through SetActive, so no lifecycle pass runs on an
		// object that is not loaded yet.
		go.activeSelf = false;
		return go;
	}
}
