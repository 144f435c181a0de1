/*
 * Lets the player drag this object with the mouse: a press records its distance from the main
 * camera, and while the button is held, Update places it at that distance along the cursor's ray.
 */
using UnityEngine;

public class move : MonoBehaviour {
    private bool dragging = false;
    private float distance;
    void OnMouseEnter() {
     }
     void OnMouseExit () { 
     }
     void OnMouseDown () {
 
         // this object was clicked
		 distance = Vector3.Distance(transform.position, Camera.main.transform.position);
         dragging = true;
     }
     void OnMouseUp () { 
	     dragging = false;
     }
 
	 void Update() {
		 if (dragging) {
       	   Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
       	   Vector3 position = ray.GetPoint(distance);
       	   transform.position = position;
     	}
	}
}
