// Stand-in for the AdMob plug-in (an ad service): it serves no ad, it only keeps what the game asked of it.
using UnityEngine;

public class AdMobPlugin : MonoBehaviour
{
	public enum AdSize { SMART_BANNER }

	public string adUnitId;
	public AdSize adSize;
	public bool requested, shown;

	public void CreateBanner(string adUnitId, AdSize adSize, bool isTopPosition, string interstitialId, bool isTesting)
	{
		this.adUnitId = adUnitId;
		this.adSize = adSize;
	}

	public void RequestAd() { requested = true; }

	public void ShowBanner() { shown = true; }
}
