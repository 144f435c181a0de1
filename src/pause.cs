using UnityEngine;

public class pause : MonoBehaviour {

	// Use this for initialization
	public static bool s = false;
	
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Toggles the shared pause flag read by both popup scripts.
	/// </summary>
	void OnClick () {
	
		if ( s == false ){	
		s = true;
		}
		
		else if ( s == true ){
		s = false;
		}
	}
}
