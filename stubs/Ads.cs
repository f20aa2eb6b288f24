// Stand-ins for the ad SDKs that AdNetwork calls: no ad is fetched; the calls are logged and remembered.
using UnityEngine;

namespace StartApp
{
	public class StartAppWrapper
	{
		public static void showSplash ()
		{
			Debug.Log ("[StartAppWrapper].showSplash()");
		}
	}
}

public class AdmobAd : MonoBehaviour
{
	public bool shown;

	public void show ()
	{
		shown = true;
		Debug.Log ("[" + GetType ().Name + "].show()");
	}

	public void hide ()
	{
		shown = false;
		Debug.Log ("[" + GetType ().Name + "].hide()");
	}
}

public class AdmobBanner : AdmobAd
{
	public static AdmobBanner instance;

	void Awake () { instance = this; }
}

public class AdmobInterstitial : AdmobAd
{
	public static AdmobInterstitial instance;

	void Awake () { instance = this; }
}
