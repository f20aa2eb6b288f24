/*
 * Static entry points for ads and store links: loadAdNetwork shows a StartApp splash and then the
 * AdMob banner, while the other methods forward to the AdmobBanner and AdmobInterstitial
 * singletons.
 */
using UnityEngine;

public class AdNetwork : MonoBehaviour
{
	/// <summary>
	/// Public static and not readonly, so any code can read or reassign these without an instance.
	/// </summary>
	public static string 
		AD_MOB_ID = "ca-app-pub-0000000000000000/0000000000",
		AD_MOB_INTERSTITIAL_ID = "ca-app-pub-0000000000000000/0000000000",
		HEYZAP_PUBLISHER_ID = "YOUR_HEYZAP_PUBLISHER_ID",	
		PACKAGE_NAME = "com.example.construct.build.operation",
		leadboltApiKey = "YOUR_LEADBOLT_API_KEY",
		UnityAD_App_id = "YOUR_UNITY_ADS_APP_ID",
		APP_STORE_URL = "https://play.google.com/store/apps/details?id=com.example.racing.car.drive",
		MORE_APPS_URL = "https://play.google.com/store/apps/developer?id=Sample+Developer";

	public static void loadAdNetwork ()
	{
		StartApp.StartAppWrapper.showSplash ();
		showAdMob ();
	}
	
	public static string rateUsLink ()
	{
		return APP_STORE_URL;
	}
	 
	public static void showAdMob ()
	{
		// Nothing here assigns the singleton; it must already exist when this runs.
		AdmobBanner.instance.show ();
	}
	
	public static void hideAdmob ()
	{
		AdmobBanner.instance.hide ();
	}
	
	public static void showAdMobInterstitial ()
	{
		AdmobInterstitial.instance.show ();
	}
}
