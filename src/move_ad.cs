/*
 * Opens one of four fixed store pages when OnClick is called, picked by ad_id.
 */
using UnityEngine;

public class move_ad : MonoBehaviour {
public int  ad_id;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	 void OnClick () {
	
	// Values of ad_id outside 1 to 4, including the default 0, match no branch and open nothing.
	if (ad_id ==1)
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.Evvitor.guitarrockmnia");
	
	else if (ad_id ==2)
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.evvitor.DriveAheadfly");
	else if (ad_id ==3)
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.EvviTor.DiveMarine");
	else if (ad_id ==4)
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.Evvitor.RoadCrossingGame");
		
		}
	}
