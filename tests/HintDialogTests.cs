/*
 * Drives the hint dialog as the game's hint button would: its fields are set, it is pushed through
 * MyScreensLoader, and OnClick is sent to its buttons. It checks the icons, the labels, the
 * answers passed to the delegate, the click sounds, and that the start screen stays shown beneath.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class HintDialogTests : GameTest {
	/// <summary>
	/// Reached through the static field, because GameObject.Find cannot find the dialog while it is
	/// hidden.
	/// </summary>
	MyHintDialogBoxManager dialog => Scene.HintDialogBox.GetComponent<MyHintDialogBoxManager>();
	List<bool> answers = new List<bool>();

	// What the game's hint button does.
	void ShowHint(MyHintEnum hintType) {
		// The fields are set before Show, and the labels are expected to hold them once the dialog
		// is shown.
		dialog.HintType = hintType;
		dialog.TitleText = "Show a letter";
		dialog.MessageText = "It costs 200 coins";
		// Each answer the dialog gives is appended, in order.
		dialog.dialogBoxDelegate = answers.Add;
		Show(Scene.HintDialogBox);
	}

	[Fact]
	public void OkAndCancelPlayTheClickCloseTheDialogAndAnswer() {
		UISprite[] icons = {dialog.SolveHintIcon, dialog.ShowLetterHintIcon, dialog.RemoveLetterHintIcon};
		foreach (MyHintEnum hintType in Enum.GetValues<MyHintEnum>()) {
			ShowHint(hintType);
			// The enum's int value picks the one icon that stays enabled, by its place in the
			// array.
			Assert.Equal(icons.Select((icon, i) => i == (int)hintType), icons.Select(icon => icon.enabled));
			Assert.Equal("Show a letter", dialog.UILabelTitle.text);
			Assert.Equal("It costs 200 coins", dialog.UILabelMessage.text);
			(hintType == MyHintEnum.HINT_SHOW_LETTER ? dialog.CancelButton : dialog.OkButton).SendMessage("OnClick");
			Assert.False(Scene.HintDialogBox.activeSelf);
			Assert.NotNull(GameObject.Find("/UI Root/Camera/StartScreen"));
		}
		// Only the show-letter hint is cancelled, so enum order gives true, false, true.
		Assert.Equal(new[] {true, false, true}, answers);
		Assert.Equal(3, Logged("AudioSource.PlayOneShot click"));
	}

	[Fact]
	public void ClicksBeforeTheDialogIsShownAndAfterTheFirstAreIgnored() {
		dialog.dialogBoxDelegate = answers.Add;
		dialog.OkButton.SendMessage("OnClick");
		ShowHint(MyHintEnum.HINT_SOLVE_QUESTION);
		dialog.CancelButton.SendMessage("OnClick");
		dialog.OkButton.SendMessage("OnClick");
		Assert.Equal(new[] {false}, answers);
		Assert.Equal(1, Logged("AudioSource.PlayOneShot click"));
		Assert.NotNull(GameObject.Find("/UI Root/Camera/StartScreen"));
	}
}
