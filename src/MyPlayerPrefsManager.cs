/*
 * Reads and writes the game's saved values through PlayerPrefs under fixed keys. A missing key
 * loads as 0, so a first start reads 0 for both the first-time flag and the coins. The language is
 * only written, never read here.
 */
using UnityEngine;

public class MyPlayerPrefsManager {
	private const string KEY_ZERO_IF_FIRST_TIME = "ZeroIfFirstTime";
	private const string KEY_COIN = "Coin";
	private const string KEY_LANGUAGE = "Language";

	public static int loadZeroIfFirstTime() {
		return PlayerPrefs.GetInt(KEY_ZERO_IF_FIRST_TIME, 0);
	}

	public static void saveZeroIfFirstTime(int value) {
		PlayerPrefs.SetInt(KEY_ZERO_IF_FIRST_TIME, value);
	}

	public static int loadCoin() {
		return PlayerPrefs.GetInt(KEY_COIN, 0);
	}

	public static void saveCoin(int coin) {
		PlayerPrefs.SetInt(KEY_COIN, coin);
	}

	public static void saveLanguage(string language) {
		PlayerPrefs.SetString(KEY_LANGUAGE, language);
	}
}
