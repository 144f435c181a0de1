using UnityEngine;

public class relative_height : MonoBehaviour {

	// Use this for initialization
	public float height = 6f;
	public float zdist = 3f;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Any trigger entry sets the shared camera framing values.
	/// </summary>
	void OnTriggerEnter(){
	MarbleCamera.relativeHeigth = height;
	MarbleCamera.zDistance = zdist;
	}
}
