/// <summary>
/// Holds constants shared across the whole build. These are the version and game identifiers,
/// display names, a UI hierarchy path, store and web URLs, ad-unit and purchase identifiers and a
/// file name. It also holds two static flags that can be changed at runtime. Apart from those two
/// flags, every member is a compile-time constant.
/// </summary>
public static class Config
{
	/// <summary>
	/// Const values are copied into every piece of code that reads them when that code is compiled.
	/// Changing any const here requires rebuilding all of those callers.
	/// </summary>
	public const string APP_VERSION = "3.27";

	public const int THIS_GAME_ID = 34;

	public const string GAME_NAME_STR = "REAL POOL 3D";

	public const string PRODUCT_NAME_STR = "Real Pool 3D";

	/// <summary>
	/// A slash-separated chain of nested object names beginning at Canvas, in the form a
	/// scene-hierarchy lookup expects.
	/// </summary>
	public const string PRIV_BTN_PATH = "Canvas/A/About/G1/PrivacyBtn";

	public const string URL_GAME = "market://details?id=com.examplegames.RealPool3DFree";

	public const string URL_EG_WEBSITE = "https://www.examplegames.example/";

	public const string URL_PRIVACY_POLICY = "https://www.examplegames.example/company/privacy-policy";

	public const string URL_TWITTER = "https://twitter.com/examplegames";

	public const string URL_YOUTUBE = "https://www.youtube.com/examplegames";

	/// <summary>
	/// Begins with '?', so this is a query-string fragment rather than a complete URL.
	/// </summary>
	public const string URL_IOS_RATE_SUFFIX = "?ls=1&mt=8&action=write-review";

	public const string URL_FB_PAGE = "fb://page/000000000000";

	public const string URL_GMG_STORE = "market://search?q=pub:ExampleGames";

	public const string AM_AND_APP_ID = "ca-app-pub-0000000000000000~0000000000";

	public const string AM_AND_AD_ID_BANNER = "ca-app-pub-0000000000000000/0000000000";

	public const string AM_AND_AD_ID_INTERS = "ca-app-pub-0000000000000000/0000000001";

	public const string AM_AND_AD_ID_REWARD = "";

	public const string AM_IOS_APP_ID = "ca-app-pub-0000000000000000~0000000001";

	public const string AM_IOS_AD_ID_BANNER = "ca-app-pub-0000000000000000/0000000002";

	public const string AM_IOS_AD_ID_INTERS = "ca-app-pub-0000000000000000/0000000003";

	public const string AM_IOS_AD_ID_REWARD = "";

	public const string IAP_ID_removeAds = "real_pool_3d_remove_ads";

	/// <summary>
	/// This is the only float constant; the other constants are strings or an int.
	/// </summary>
	public const float AM_MDBA = 60f;

	/// <summary>
	/// Unlike the members above, this field and the next are neither const nor readonly. Both start
	/// as false and any code can set them at runtime.
	/// </summary>
	public static bool AM_SLRe;

	public static bool AM_SLB;

	public const string EGBUILD_I_FN = "EGBuildInfo";

	public const string S_K = "YOUR_SECRET_KEY";
}
