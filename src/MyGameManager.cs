/*
 * Runs startup in Start. It grants the first-launch coins while the saved first-time flag is 0,
 * then sets the flag to 1. It builds "URI=file:" connection strings under the persistent data path
 * and copies the bundled data files there. Finally it fixes the language to the default and starts
 * the interface. The question file is overwritten on every launch, while the game-state and hint
 * files are copied only when missing, so saved progress survives.
 */
using UnityEngine;
using System.IO;


[RequireComponent (typeof(MyScreensLoader))]
public class MyGameManager : MonoBehaviour {
	
	void Start () {
		// FIRST TIME	
		if (MyPlayerPrefsManager.loadZeroIfFirstTime () == 0) {
			MyPlayerPrefsManager.saveCoin(MyGameConstants.COIN_FIRST_TIME);
			MyPlayerPrefsManager.saveZeroIfFirstTime(1);
		}

		// CREATE DB PATH STRING
		MyGameConstants.DB_CONNECTION_STRING_FILE_QUESTION = 
			"URI=file:" + Application.persistentDataPath + "/" + MyGameConstants.FILE_QUESTION_NAME;		
		MyGameConstants.DB_CONNECTION_STRING_FILE_GAMESTATE = 
			"URI=file:" + Application.persistentDataPath + "/" + MyGameConstants.FILE_GAMESTATE_NAME;
		MyGameConstants.DB_CONNECTION_STRING_FILE_HINT = 
			"URI=file:" + Application.persistentDataPath + "/" + MyGameConstants.FILE_HINT_NAME;

		CopyFile(MyGameConstants.FILE_QUESTION_NAME);
		CopyFileIfNoFile(MyGameConstants.FILE_GAMESTATE_NAME);
		CopyFileIfNoFile(MyGameConstants.FILE_HINT_NAME);

		// SET LANGUAGE
		// Set Language with only English
		Localization.language = MyGameConstants.DEFAULT_LANGUAGE;
		MyPlayerPrefsManager.saveLanguage (MyGameConstants.DEFAULT_LANGUAGE);

		Debug.Log("MyGameManager. End SetLanguage. Time:" + Time.realtimeSinceStartup);


		// SHOW STARTING SCREEN
		Debug.Log("MyGameManager. Start StartInterface. Time:" + Time.realtimeSinceStartup);
		GameObject.Find("GameManager").GetComponent<MyScreensLoader>().StartInterface();
		Debug.Log("MyGameManager. End StartInterface. Time:" + Time.realtimeSinceStartup);

	}

	/////////////////////////// HANDLE FILES /////////////////////////
	public void CopyFileIfNoFile(string filename) {
		string target = Application.persistentDataPath + "/" + filename;
		if(!File.Exists(target))	{
			WWW source = new WWW(Application.streamingAssetsPath + "/" + filename);
			// The empty loop blocks until WWW has finished reading the bundled file, so
			// source.bytes is complete before it is written.
			while (!source.isDone)
			{}
			File.WriteAllBytes(target, source.bytes);
		}
	}
	public void CopyFile(string filename) {
		string target = Application.persistentDataPath + "/" + filename;
		WWW source = new WWW(Application.streamingAssetsPath + "/" + filename);
		while (!source.isDone)
		{}
		File.WriteAllBytes(target, source.bytes);
	}
	
}
