using UnityEngine;

public class exit : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	// GetKey is true while held, and Android's back key maps to escape.
	if(Input.GetKey("escape"))
		Application.Quit();
	}
	
	void OnClick()
	{
		Application.Quit();
	}
	
	
}
