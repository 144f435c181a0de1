/*
 * Each LateUpdate, fits this camera's viewport to the screen box between two world markers as seen
 * by the source camera, and scales orthographic size by the box's height fraction.
 */
using UnityEngine;
 
[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;
 
    Camera mCam;
 
    void Start ()
    {
        mCam = camera;
        if (sourceCamera == null) sourceCamera = Camera.main;
    }
           
    void LateUpdate ()
    {
        if (topLeft != null && bottomRight != null)
        {
            Vector3 tlp = sourceCamera.WorldToScreenPoint(topLeft.position);
            Vector3 brp = sourceCamera.WorldToScreenPoint(bottomRight.position);
 
            // On an 800x600 screen, corners at (200,450) and (600,150) give rect (0.25, 0.25, 0.5,
            // 0.5); screen y counts from the bottom.
            Rect rect = new Rect(
                tlp.x / Screen.width,
                brp.y / Screen.height,
                (brp.x - tlp.x) / Screen.width,
                (tlp.y - brp.y) / Screen.height);
 
            float size = fullSize * rect.height;
 
            if (rect != mCam.rect) mCam.rect = rect;
            if (mCam.orthographicSize != size) mCam.orthographicSize = size;
        }
    }
}
