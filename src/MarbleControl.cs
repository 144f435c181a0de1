using UnityEngine;

public class MarbleControl : MonoBehaviour {

	// Set by boost.
	public static float movementSpeed = 6f;

	// Update is called once per frame
	void Update () {
		rigidbody.AddForce(new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")) * movementSpeed);
	}
}
