using UnityEngine;

public class boost : MonoBehaviour {
	
	public int x;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other) {
		// Any collider entering replaces the shared marble speed with x rather than adding.
		MarbleControl.movementSpeed=x;
	}
}
