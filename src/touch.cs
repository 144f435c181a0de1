using UnityEngine;

public class touch : MonoBehaviour {
	private Animator animator;
	// Use this for initialization
void Start()

	{
		 
		animator = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
	// With no touches, as with a mouse, the animator gets state 1 every frame.
	if(Input.touchCount == 0)
	{
	Debug.Log ("mouse");
	animator.SetInteger("AnimState",1);
	}
	
	
	else if(Input.touchCount == 1)
   {
      //From the one finger, we grab the position of the finger on the screen.
      if(Input.GetTouch(0).phase == TouchPhase.Moved)
      {
         // Places the object one unit in front of the camera, under the finger.
         Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
         //The transform position is then set to a point along the ray.
         transform.position = ray.GetPoint(1);
         
         Debug.Log("Touch Coordinate: ("+ transform.position.x + ", "+transform.position.y+")");
      }
     }
      }
    
  void OnGUI()
	{
	// Applies to everything drawn after it in this OnGUI pass.
	GUI.color = Color.black;
	GUILayout.Label(" Score: ");
	}
}
