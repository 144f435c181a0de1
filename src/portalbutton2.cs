using UnityEngine;

public class portalbutton2 : MonoBehaviour {

	// Use this for initialization
		public static bool s = false;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter (Collider other){
	// Static and never cleared in this class; any trigger entry sets it.
	s = true;
	}
}
