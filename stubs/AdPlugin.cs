// Stand-in for the ad plug-in (AdMobPluginInterstitial, AdmobPluginVideo): no ad network. A created
// ad has loaded by the next frame (Adloaded); a shown ad is closed by the frame after (AdClosed).
// It is an ad service: it pays nothing itself.
using UnityEngine;

public class AdPluginStandIn : MonoBehaviour
{
	public bool Adloaded;
	public bool AdClosed;
	protected bool requested, ready, showing;

	public void CreateIntestitialAd(string id) { requested = true; }

	public void showIntestitialAd()
	{
		if (ready) {
			ready = false;
			showing = true;
			Engine.Report("ad shown");
		}
	}

	/// <summary>Releases the loaded ad; one created since goes on loading.</summary>
	public void destroy() { ready = false; }

	void Update()
	{
		if (showing) {
			showing = false;
			AdClosed = true;
		} else if (requested) {
			requested = false;
			ready = true;
			Adloaded = true;
		}
	}
}

public class AdMobPluginInterstitial : AdPluginStandIn
{
	public static AdMobPluginInterstitial instance;

	void Start() { instance = this; }
}

public class AdmobPluginVideo : AdPluginStandIn
{
	public static AdmobPluginVideo instance;

	void Start() { instance = this; }
}
