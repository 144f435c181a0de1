/*
 * Each frame, moves the object opposite to the first touch's drag, scaled by speed.
 */
using UnityEngine;

public class projectile : MonoBehaviour {

		public float speed = 0.1f;
	// Update is called once per frame
	void Update () { 
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				
			Vector2 touchDeltaPosition = Input.GetTouch (0).deltaPosition;
			// With speed 0.1, a 10-pixel drag to the right moves it 1 unit left.
			transform.Translate(-touchDeltaPosition.x * speed, -touchDeltaPosition.y * speed, 0);
			}
		}
			
	}
}
