using UnityEngine;

/// <summary>
/// Simple rotate sample.
/// For full documentation visit:
/// http://itween.pixelplacement.com
/// </summary>
public class RotateSample : MonoBehaviour
{
    public float move = 0.25f;
    public string axis = "x";
    public float delay = 0.6f;

	// Use this for initialization
	void Start ()
    {
        // RotateBy takes whole turns, so 0.25 is a quarter turn, swung back and forth forever.
        iTween.RotateBy(gameObject, iTween.Hash(axis, move, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", delay));
	}
}
