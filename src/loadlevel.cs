using UnityEngine;

public class loadlevel : MonoBehaviour {

	// Use this for initialization
	public static bool complete = false;
	public int level = 1;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	if (Input.GetKey("escape")){
	Application.LoadLevel("worlds");
	}
	
	}
	void OnTriggerEnter(Collider other){
	
	MarbleGameManager.start = false;
	// Unlocks the next level. It only raises the stored value, so replaying an older level never
	// lowers it.
	if (level>=PlayerPrefs.GetInt("Highscore")){
	PlayerPrefs.SetInt("Highscore",level+1);
	}
	
	complete = true;
	
	
	}
	
	
}
