/*
 * On start, sets the body moving at velocity and lowers it by a random 0 to range units.
 */
using UnityEngine;

public class obstacles : MonoBehaviour {

	public Vector2 velocity = new Vector2(-4, 0);
	public float range = 50;
	public static bool state = false;
	void Start () {
	rigidbody2D.velocity = velocity;
	transform.position = new Vector3(transform.position.x, transform.position.y - range*Random.value, transform.position.z);
	}
}
