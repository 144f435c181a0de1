using UnityEngine;

public class checkavailable : MonoBehaviour {
	
	public static bool available=false;
	public int number;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey("escape"))
			Application.LoadLevel("worlds");
		
		// Highscore reads 0 if never saved; the static flag persists across scenes.
		if(number>PlayerPrefs.GetInt("Highscore"))
		{
			available=true;
			Destroy(gameObject);
		}
		
	}
}
