using UnityEngine;

public class portalbutton : MonoBehaviour {

	// Use this for initialization
	public static bool s = false;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other){
	// Static and never cleared here, so it stays true across scene loads.
	s = true;
	}
}
