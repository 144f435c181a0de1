using UnityEngine;

public class btnlift3 : MonoBehaviour {
	private Animator animator;
	public string state="state";
	// Use this for initialization
	void Start () {
		animator=GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(portalbutton3.s==true)
			{
			animator.SetInteger(state,1);
			// Resetting the shared flag makes each press start the animation once.
			portalbutton3.s=false;
			
			}
	}
}
