using UnityEngine;

public class more : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// NGUI sends OnClick when this collider is tapped; opens a store search page.
	/// </summary>
	void OnClick () {

		Application.OpenURL("https://play.google.com/store/search?q=evvitor&c=apps");
}
}
