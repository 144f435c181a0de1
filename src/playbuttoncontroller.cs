/*
 * OnClick prints a fixed debug message and does nothing else.
 */
using UnityEngine;

public class playbuttoncontroller : MonoBehaviour {

		public void OnClick ()
		{
			print ("working trigger");
			
			}
}
