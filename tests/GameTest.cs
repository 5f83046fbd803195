using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The scene, PlayerPrefs and the plug-ins' events are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a new start of the game on a fresh data folder, with the scene that the example loads.
public abstract class GameTest {
	protected StringWriter log = new StringWriter();

	protected GameTest() {
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		foreach (var handler in typeof(FlurryAndroidManager).GetFields().Concat(typeof(InMobiAndroidManager).GetFields())) {
			handler.SetValue(null, null);
		}
		Console.SetOut(log);
		Scene.Load();
	}

	protected int Logged(string line) {
		return Regex.Matches(log.ToString(), "^" + Regex.Escape(line) + "\r?$", RegexOptions.Multiline).Count;
	}

	protected static T Find<T>(string path) {
		return GameObject.Find(path).GetComponent<T>();
	}

	protected static void Show(GameObject screen) {
		Find<MyScreensLoader>("GameManager").ShowScreen(screen);
	}
}
