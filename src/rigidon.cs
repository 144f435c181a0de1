using UnityEngine;

public class rigidon : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter () {
	// Any trigger entry hands the object over to physics simulation.
	gameObject.rigidbody.isKinematic = false;
	}
	
}
