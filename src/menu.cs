/*
 * Draws one fixed 70 by 40 button at (100, 100) showing btnTexture, and logs each click.
 */
using UnityEngine;

public class menu : MonoBehaviour
{
	
	public Texture2D btnTexture;
	public GUIStyle customGuiStyle;

	void OnGUI ()
	{
		if(GUI.Button(new Rect(100,100,70,40),btnTexture)){
		Debug.Log("Clicked the button with an image");
		}
	}
}
