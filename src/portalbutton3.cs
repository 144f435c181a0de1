using UnityEngine;

public class portalbutton3 : MonoBehaviour {

	// Use this for initialization
		public static bool s = false;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter (Collider other){
	// Static, so it stays set across scene loads once triggered.
	s = true;
	}
}
