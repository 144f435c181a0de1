using UnityEngine;

public class extraclick1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		// Needs a scene with exactly this name, space included, in the build.
		Application.LoadLevel("level 1");
	}
}
