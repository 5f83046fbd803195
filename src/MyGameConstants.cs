/// <summary>
/// Holds shared settings: ad network and SDK identifiers, store product IDs with their coin amounts
/// and default price labels, coin rewards and hint costs, bundled data file names, font resource
/// paths, language switches and numeric prefixes for generated object names. Many values are const,
/// while the static fields can be reassigned at runtime. The three DB_CONNECTION_STRING fields stay
/// null until MyGameManager.Start builds them from the file names. A prefix is added to an index to
/// name an object; for example, in-app ad button 2 is named 7002. GetCategoryName maps ids 1 to 3
/// to a label and any other id to "No category".
/// </summary>
public class MyGameConstants {
	public const string APP_NAME_DEFAULT = "Zoom Out Food";
	public const string APP_BUNDLE_NAME = "com.dratavan.zoomoutfood";

	public const string AD_NETWORK_SELECT_URL = "http://dratavan.com/select_ad_network_v2.php";
	public const string IN_APP_AD_URL = "http://dratavan.com/in_app_ad.php";
	public const string IN_APP_AD_PLATFORM = "1";

	// INMOBI 
	public const string INMOBI_ID = "YOUR_INMOBI_APP_ID";
	
	// ADMOB 	
	public const string ADMOB_ID_BANNER_ANDROID = "YOUR_ADMOB_BANNER_UNIT_ID";
	public const string ADMOB_ID_INTERSTITIAL_ANDROID = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
	public const string ADMOB_TEST_DEVICE = "YOUR_ADMOB_TEST_DEVICE_ID";
	public const int ADMOB_NUMBER_SCREENS_FOR_INTERSTITIAL = 45;
	
	// TAPJOY
	public const string TAPJOY_APPID = "YOUR_TAPJOY_APP_ID";
	public const string TAPJOY_SECRETKEY = "YOUR_TAPJOY_SECRET_KEY";

	// ADCOLONY
	public const string ADCOLONY_CLIENT_OPTIONS = "version:1.00,store:google";
	public const string ADCOLONY_APPID = "YOUR_ADCOLONY_APP_ID";
	public const string ADCOLONY_ZONEID = "YOUR_ADCOLONY_ZONE_ID";

	// VUNGLE
	public const string VUNGLE_APP_ID = "YOUR_VUNGLE_APP_ID";
	
	// FLURRY
	public const string FLURRY_APP_API_KEY = "YOUR_FLURRY_API_KEY";

	// FLURRY SPACE IDENTIFIERS
	public const string FLURRY_ID_BANNER = "Zoom Out Food - Banner";
	public const string FLURRY_ID_INTERSTITIAL = "Zoom Out Food - Interstitial";
	public const string FLURRY_ID_VIDEO = "Zoom Out Food - Video";

	// LIMITE DE VIDEOS 	
	public const int MAX_VIDEO_PLAY_PER_DAY = 5;

	// GOOGLE PLAY	
	public const string GOOGLE_PLAY_SECRET = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
	public const string COIN_PACK1_ID = "coinpack1";
	public const string COIN_PACK2_ID = "coinpack2";
	public const string COIN_PACK3_ID = "coinpack3";
	public const string COIN_PACK4_ID = "coinpack4";
	public const string COIN_PACK5_ID = "coinpack5";
	public static int COIN_PACK1_COIN_AMOUNT = 1000;
	public static int COIN_PACK2_COIN_AMOUNT = 2500;
	public static int COIN_PACK3_COIN_AMOUNT = 7500;
	public static int COIN_PACK4_COIN_AMOUNT = 20000;
	public static int COIN_PACK5_COIN_AMOUNT = 50000;
	public static string COIN_PACK1_DEFAULT_PRICE = "USD$0.99";
	public static string COIN_PACK2_DEFAULT_PRICE = "USD$1.99";
	public static string COIN_PACK3_DEFAULT_PRICE = "USD$4.99";
	public static string COIN_PACK4_DEFAULT_PRICE = "USD$9.99";
	public static string COIN_PACK5_DEFAULT_PRICE = "USD$19.99";
	public const float INITIAL_QUESTION_SCALE = 3.0f;

	// COIN 
	public const int COIN_FIRST_TIME = 1000;
	public const int COIN_FREE_PER_DAY = 30;
	public const int COIN_SOLVE_LEVEL = 50;
	public const int COIN_SOLVE_STAGE = 100;
	public const int COIN_SOLVE_CATEGORY = 100;
	public const int COIN_HINT_SHOW_LETTER = 200;
	public const int COIN_HINT_REMOVE_LETTER = 50;
	public const int COIN_HINT_SOLVE_QUESTION = 300;
	public const int COIN_FACEBOOK_APP_SHARE = 250;
	public const int COIN_FACEBOOK_LIKE_US = 250;
	public const int COIN_RATE_APP = 250;	
	public const int COIN_ZOOM = 20;
	public const int COIN_WATCH_VIDEO = 30;

	public static string FILE_QUESTION_NAME = "libquest.dll";
	public static string FILE_GAMESTATE_NAME = "libgamestate.dll";
	public static string FILE_HINT_NAME = "libhint.dll";

	public static string DB_CONNECTION_STRING_FILE_QUESTION;
	public static string DB_CONNECTION_STRING_FILE_GAMESTATE;
	public static string DB_CONNECTION_STRING_FILE_HINT;

	// URLs
	public const string APP_MARKET_URL = "market://details?id=com.dratavan.zoomoutfood";
	public const string APP_WEB_URL = "http://play.google.com/store/apps/details?id=com.dratavan.zoomoutfood";
	public const string COMPANY_NAME = "DrataVan";
	public const string COMPANY_URL = "www.dratavan.com";
	public const string WEBSITE_URL = "market://search?q=pub:DrataVan";
	public const string FACEBOOK_PAGE_URL = "http://www.facebook.com/dratavan";
	public const string FACEBOOK_MARKET_URL = "fb://page/YOUR_FACEBOOK_PAGE_ID";

	
	// TO CHANGE UP TO 3 LEVELS	
	public const bool USE_CHOOSE_CATEGORY = false;
	public const bool USE_CHOOSE_STAGE = true;
	public const bool USE_CHOOSE_LEVEL = true;
	public const bool USE_IMAGE_IN_LEVEL_BUTTON = false;
	
	// FONTS
	public static string FONT_TITLE_KOREAN = "Fonts/aHanuiM";
	public static string FONT_TITLE_LATIN = "Fonts/Cabin-Bold-TTF";
	public static string FONT_MESSAGE_LATIN = "Fonts/MICROSS";
	public static string FONT_MESSAGE_KOREAN = "Fonts/aHanuiL";
	public static string FONT_OTHER_LATIN = "Fonts/Broadway_latin";
	public static string FONT_OTHER_KOREAN = "Fonts/aHanuiM";

	public static float FONT_TITLE_KOREAN_Y_CHANGE = 0.03f; 
	public static float FONT_MESSAGE_KOREAN_Y_CHANGE = 0.05f; 
	public static float FONT_OTHER_KOREAN_Y_CHANGE = 0.03f;
	
	// LANGUAGES
	public const bool ONLY_USE_DEFAULT_LANGUAGE = true;
	public const string DEFAULT_LANGUAGE = "English";
	public const bool SUPPORT_KOREAN = false;
	public static string[] AVAILABLE_LANGUAGES = new string[] {"English"};

	// PREFIX ID	
	public const int PREFIX_ANSWER_ID = 1000;
	public const int PREFIX_OPTION_ID = 2000;
	public const int PREFIX_OPTION_BACK_ID = 3000;
	public const int PREFIX_ANSWER_BLANK_SPACE_ID = 4000;
	public const int PREFIX_STAGE_BUTTON_ID = 5000;
	public const int PREFIX_LEVEL_BUTTON_ID = 6000;
	public const int PREFIX_IN_APP_AD_ID = 7000;
	
	public static string GetCategoryName(int categoryId) {
		string result;
		switch (categoryId) {
			case 1:	result = "Category1"; break;
			case 2:	result = "Category2"; break;
			case 3:	result = "Category3"; break;
			default: result = "No category"; break;
		}
		return result;
	}
}
