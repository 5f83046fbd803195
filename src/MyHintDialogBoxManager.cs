/*
 * Runs a hint-confirmation dialog. Setting HintType shows the icon for that hint, and TitleText
 * and MessageText push their text straight into the labels. The OK and Cancel buttons close the
 * screen through MyScreensLoader.GoBack, then report true or false to dialogBoxDelegate.
 */
using UnityEngine;

public class MyHintDialogBoxManager : MonoBehaviour {

	public UISprite SolveHintIcon;
	public UISprite ShowLetterHintIcon;
	public UISprite RemoveLetterHintIcon;
	private MyHintEnum _HintType;
	public MyHintEnum HintType {
		get {return this._HintType;}
		set {
			this._HintType = value;
			// A HintType value outside these three cases leaves all three icons as they were.
			switch (this._HintType) {
				case MyHintEnum.HINT_SOLVE_QUESTION: 
					SolveHintIcon.enabled = true;
					ShowLetterHintIcon.enabled = false;
					RemoveLetterHintIcon.enabled = false;
					break;
				case MyHintEnum.HINT_SHOW_LETTER: 
					SolveHintIcon.enabled = false;
					ShowLetterHintIcon.enabled = true;
					RemoveLetterHintIcon.enabled = false;
					break;
				case MyHintEnum.HINT_REMOVE_LETTER: 
					SolveHintIcon.enabled = false;
					ShowLetterHintIcon.enabled = false;
					RemoveLetterHintIcon.enabled = true;
					break;
			}	
		}
	}

	public GameObject OkButton;	
	public GameObject CancelButton;	
	
	public UILabel UILabelTitle;
	private string _TitleText;
	public string TitleText {
		get { return _TitleText; }
		set { 
			_TitleText = value;
			UILabelTitle.text = _TitleText;
		}
	}	
	
	public UILabel UILabelMessage;	
	private string _MessageText;
	public string MessageText {
		get { return _MessageText; }
		set { 
			_MessageText = value;
			UILabelMessage.text = _MessageText;
		}
	}
	
	/// <summary>
	/// Set true in Awake, cleared on every OnEnable and set again by the first click. Only one OK
	/// or Cancel is therefore handled each time the dialog is shown, and a double tap cannot call
	/// GoBack twice.
	/// </summary>
	private bool clickDisabled;
	public DialogBoxResultDelegate dialogBoxDelegate;
	public delegate void DialogBoxResultDelegate(bool response);
	
	void Awake(){
		clickDisabled = true;
		if(OkButton != null){
			UIEventListener.Get(OkButton).onClick = OkButtonOnClick;
		}	
		if(CancelButton != null){
			UIEventListener.Get(CancelButton).onClick = CancelButtonOnClick;
		}
	}
	

	void OnEnable () {
		clickDisabled = false;
	}
	
	void OkButtonOnClick(GameObject go) {
		if(clickDisabled){
			return;
		}
		clickDisabled = true;
		GameObject.Find("SoundManager").GetComponent<MySoundManager>().PlaySoundClick();
		GameObject.Find("GameManager").GetComponent<MyScreensLoader>().GoBack();
		if(dialogBoxDelegate != null){
			dialogBoxDelegate(true);
		}
	}
	
	void CancelButtonOnClick(GameObject go) {
		if(clickDisabled){
			return;
		}
		clickDisabled = true;
		GameObject.Find("SoundManager").GetComponent<MySoundManager>().PlaySoundClick();
		GameObject.Find("GameManager").GetComponent<MyScreensLoader>().GoBack();
		if(dialogBoxDelegate != null){
			dialogBoxDelegate(false);
		}
	}
	
}
