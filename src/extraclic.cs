using UnityEngine;

public class extraclic : MonoBehaviour {
	
	public static bool s=false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		// Each click flips the static flag; two clicks return it to false.
		if(s==false)
		{
			s=true;
		}
		else if(s==true)
			{
			s=false;
		}
	}
}
