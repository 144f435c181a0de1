/*
 * Persists across scene loads; on Start builds a smart banner through the sibling AdMobPlugin and
 * requests an ad, then asks it to show the banner each frame and GUI pass.
 */
using UnityEngine;
public class addds : MonoBehaviour {
	
	public const string Ad_unit_id="YOUR_ADMOB_AD_UNIT_ID";
	AdMobPlugin admob;
	bool hidden=true;
	public void Awake()
	{	
		DontDestroyOnLoad(this);
	}
	// Use this for initialization
	void Start () {
		
		admob=GetComponent<AdMobPlugin>();
		admob.CreateBanner(Ad_unit_id,AdMobPlugin.AdSize.SMART_BANNER,true, string.Empty,true);
		admob.RequestAd();
	}
	
	// Update is called once per frame
	void Update () {
		admob.ShowBanner();
		print("works gui");
	}
	void OnGUI()
	{
		admob.ShowBanner();
		print("works gui");
	}
}
