using UnityEngine;
using System.Collections.Generic;

public class MyScreensLoader : MonoBehaviour {
	public GameObject StartScreen;

	private Stack<GameObject> screens = new Stack<GameObject>();

	public void StartInterface() {
		ShowScreen(StartScreen);
	}

	// Shows a screen or a dialog on top of the current one.
	public void ShowScreen(GameObject screen) {
		Debug.Log("MyScreensLoader ShowScreen: " + screen.name);
		screens.Push(screen);
		screen.SetActive(true);
	}

	// Hides the screen or dialog on top; the one beneath stays.
	public void GoBack() {
		GameObject screen = screens.Pop();
		Debug.Log("MyScreensLoader GoBack: " + screen.name);
		screen.SetActive(false);
	}
}
