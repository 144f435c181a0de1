using UnityEngine;

public class extra : MonoBehaviour {
	private Animator animator;
	public string state="state";
	// Use this for initialization
	void Start () {
		animator=GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(extraclic.s==true)
			{
			animator.SetInteger(state,1);
			
			}
		else
		{
			// Read every frame, so the state always mirrors extraclic.s as 1 or 0.
			animator.SetInteger(state,0);
		}
	}
}
