/*
 * Fills one entry of the in-app ad list. Setting order, name and description writes to the first,
 * second and third child UILabel in GetComponentsInChildren order, so the prefab must keep its
 * labels in that order. Setting appIcon starts an icon download; a failed download leaves the
 * child UITexture unchanged. appURL only stores the value for the click handler.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MyInAppAdButtonManager : MonoBehaviour {

	private string _order;
	private string _icon;
	private string _name;
	private string _description;
	private string _url;

	public string appOrder {
		get { return _order; }
		set { _order = value;
			gameObject.GetComponentsInChildren<UILabel>()[0].text = _order;
		}
	}	
	
	public string appIcon {
		get { return _icon; }
		set { _icon = value;
			StartCoroutine (ChangeIcon ());
		}
	}	
	
	public string appName {
		get { return _name; }
		set { _name = value;
			gameObject.GetComponentsInChildren<UILabel>()[1].text = _name;
		}
	}		
	public string appDescription {
		get { return _description; }
		set { _description = value;
			gameObject.GetComponentsInChildren<UILabel>()[2].text = _description;
		}
	}	
	
	public string appURL {
		get { return _url; }
		set { _url = value;	
		}
	}	

	IEnumerator ChangeIcon() {
		string iconURL = "http://dratavan.com/icons/" + _icon;
		WWW www = new WWW(iconURL);
		yield return www;
		
		UITexture texture_icon = gameObject.GetComponentInChildren<UITexture>();
		if (www.error == null)
			texture_icon.mainTexture = www.texture;
	}
}
