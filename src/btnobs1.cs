using UnityEngine;

public class btnobs1 : MonoBehaviour {
	private Animator animator;
	public string state="state";
	// Use this for initialization
	void Start () {
		animator=GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(portalbutton.s==true)
			{
			animator.SetInteger(state,1);
			// Same flag btnlift reads; whichever Update runs first clears it.
			portalbutton.s=false;
			
			}
	}
}
