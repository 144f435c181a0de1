using UnityEngine;

public class complete : MonoBehaviour {
	private Animator animator;
	public string state="state";
	
	// Use this for initialization
	void Start () {
		animator=GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		// Stays at 1 once set; nothing here returns it to 0.
		if(loadlevel.complete)
	 		animator.SetInteger(state,1);
	}
	
	
}
