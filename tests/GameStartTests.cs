/*
 * Checks what a start of the game leaves behind, on the fresh data folder that each case begins
 * with.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameStartTests : GameTest {
	/// <summary>
	/// On a first start, the coins and the flag are saved and English is written and set. The three
	/// files land in the data folder that the connection strings name. StartScreen is active,
	/// because Find skips inactive objects, and each ad network is started once. InMobi's
	/// parameters print as "[age, 17]".
	/// </summary>
	[Fact]
	public void FirstStartSavesCoinsCopiesTheFilesShowsTheStartScreenAndStartsTheAdSdks() {
		string data = Application.persistentDataPath;
		Assert.Equal(MyGameConstants.COIN_FIRST_TIME, MyPlayerPrefsManager.loadCoin());
		Assert.Equal(1, MyPlayerPrefsManager.loadZeroIfFirstTime());
		Assert.Contains("Language=English", File.ReadAllLines(data + "/PlayerPrefs.txt"));
		Assert.Equal("English", Localization.language);
		Assert.Equal(
			new[] {"URI=file:" + data + "/libquest.dll", "URI=file:" + data + "/libgamestate.dll", "URI=file:" + data + "/libhint.dll"},
			new[] {MyGameConstants.DB_CONNECTION_STRING_FILE_QUESTION, MyGameConstants.DB_CONNECTION_STRING_FILE_GAMESTATE, MyGameConstants.DB_CONNECTION_STRING_FILE_HINT});
		Assert.True(new[] {"libquest.dll", "libgamestate.dll", "libhint.dll"}.All(file => File.Exists(data + "/" + file)));
		Assert.NotNull(GameObject.Find("/UI Root/Camera/StartScreen"));
		Assert.Equal(1, Logged("FlurryAndroid.onStartSession " + MyGameConstants.FLURRY_APP_API_KEY));
		Assert.Equal(1, Logged("InMobiAndroid.init " + MyGameConstants.INMOBI_ID + " [age, 17]"));
	}

	/// <summary>
	/// A second Scene.Load on the same folder keeps the saved coins. libquest.dll is copied over
	/// again, back to its empty contents, while libgamestate.dll keeps its changes.
	/// </summary>
	[Fact]
	public void LaterStartKeepsCoinsAndGameStateAndCopiesTheQuestionsAgain() {
		string data = Application.persistentDataPath;
		MyPlayerPrefsManager.saveCoin(42);
		File.WriteAllText(data + "/libquest.dll", "changed");
		File.WriteAllText(data + "/libgamestate.dll", "changed");
		Scene.Load();
		Assert.Equal(42, MyPlayerPrefsManager.loadCoin());
		Assert.Equal("", File.ReadAllText(data + "/libquest.dll"));
		Assert.Equal("changed", File.ReadAllText(data + "/libgamestate.dll"));
	}

	/// <summary>
	/// 1 to 3 map to their names; 0, outside that range, gives "No category".
	/// </summary>
	[Fact]
	public void CategoryNameIsKnownForOneToThreeOnly() {
		Assert.Equal(new[] {"Category1", "Category2", "Category3", "No category"}, new[] {1, 2, 3, 0}.Select(MyGameConstants.GetCategoryName));
	}
}
