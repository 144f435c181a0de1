using UnityEngine;

public class popup : MonoBehaviour {
		private Animator animator;
		public string state = "state";
		// Use this for initialization
	void Start () {
	animator = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
	// Shown while paused or once the round has ended.
	if (pause.s == true || MarbleGameManager.start==false){
	animator.SetInteger(state,1);
	}
	
	else {animator.SetInteger(state,0);}
		
	}
}
