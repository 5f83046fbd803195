// Stand-in for NGUI, Unity's UI kit, which can't be had here: only the members that the game's scripts call.
// Nothing is drawn; the widgets keep what the scripts set. A click is the host sending "OnClick" to an object.
using UnityEngine;

public class UISprite : MonoBehaviour {
}

public class UILabel : MonoBehaviour {
	public string text;
}

public class UITexture : MonoBehaviour {
	public Texture mainTexture;
}

public class UIGrid : MonoBehaviour {
	// Lays out the grid's children on screen: nothing to do with no renderer.
	public void Reposition() {
	}
}

public class UIScrollBar : MonoBehaviour {
	public float value;
}

public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate(GameObject go);
	public VoidDelegate onClick;

	void OnClick() {
		if (onClick != null) {
			onClick(gameObject);
		}
	}

	public static UIEventListener Get(GameObject go) {
		return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
	}
}

public static class NGUITools {
	// A copy of the prefab, under the parent; its scripts get Awake, OnEnable and Start.
	public static GameObject AddChild(GameObject parent, GameObject prefab) {
		GameObject go = prefab.Copy();
		go.transform.SetParent(parent.transform);
		GameObject.RunLifecycle(go);
		return go;
	}

	// Detached from its parent at once, then dropped.
	public static void Destroy(GameObject go) {
		go.transform.parent.children.Remove(go.transform);
	}
}

public static class Localization {
	public static string language;
}
