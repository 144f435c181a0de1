using UnityEngine;

/// <summary>
/// Simple move syntax.
/// For full documentation visit:
/// http://itween.pixelplacement.com
/// </summary>
public class MoveSample : MonoBehaviour
{
    public float move = 2.0f;
    public string axis = "x";
    public float delay = 0.4f;

	// Use this for initialization
	void Start ()
    {
        // Moves by move units along axis after delay seconds, then eases back and forth forever.
        iTween.MoveBy(gameObject, iTween.Hash(axis, move, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", delay));
	}
}
