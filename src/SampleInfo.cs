using UnityEngine;

/// <summary>
/// This is a simple informational GUI.
/// For full documentation examples visit:
/// http://itween.pixelplacement.com
/// </summary>
public class SampleInfo : MonoBehaviour
{
	void OnGUI ()
	{
		GUILayout.Label ("iTween can spin, shake, punch, move, handle audio, fade color and transparency \nand much more with each task needing only one line of code.");
		
		// Every BeginHorizontal needs its EndHorizontal in the same OnGUI pass, keeping label and
		// button on one row.
		GUILayout.BeginHorizontal ();
		GUILayout.Label ("iTween works with C#, JavaScript and Boo. For full documentation and examples visit:");
		// Opens the documentation page in the system browser when clicked.
		if (GUILayout.Button ("http://itween.pixelplacement.com")) {
			Application.OpenURL ("http://itween.pixelplacement.com");
		}
		
		GUILayout.EndHorizontal ();
	}
}
