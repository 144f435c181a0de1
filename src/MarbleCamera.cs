/*
 * After each frame's updates, puts the object at target's position plus a shared static offset.
 */
using UnityEngine;

public class MarbleCamera : MonoBehaviour {

	// Set by relative_height.
	public static float relativeHeigth = 3f;
	public static float zDistance = 6f;
	public Transform target;

	void LateUpdate () {
		transform.position = target.position + new Vector3(0, relativeHeigth, -zDistance);
	}
}
