using UnityEngine;

public class popup_pause : MonoBehaviour {
		private Animator animator;
		public string state = "state";
		// Use this for initialization
	void Start () {
	animator = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

	// Shown only while paused during an active round.
	if (pause.s == true && MarbleGameManager.start==true){
	animator.SetInteger(state,1);
	}
	
	else {animator.SetInteger(state,0);}
		
	}
}
