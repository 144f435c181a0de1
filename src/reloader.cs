using UnityEngine;

public class reloader : MonoBehaviour {
	public static int reld = 0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick () {
	// Counts restarts. Every third one resets the counter and menuad.cont.
	reld= reld+1;
		if(reld ==3){
		reld = 0;
		menuad.cont = 0;
		}
		// Static values are reset here because they outlive the scene reload.
		MarbleGameManager.cont = 0;
		loadlevel.complete = false;
	        Application.LoadLevel(Application.loadedLevel);
	        pause.s = false;
	        MarbleGameManager.start = true;
	}
}
