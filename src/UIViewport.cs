using UnityEngine;

[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class UIViewport : MonoBehaviour
{
    // Camera that will be used to draw the background
    public Camera sourceCamera;

    // Target, if any
    public Transform topLeft;
    public Transform bottomRight;

    // Additional scaling factor
    public float fullSize = 1f;

    Camera mCam;

    void Start()
    {
        // Cache required components
        mCam = camera;

        // If there is no camera specified, assume the main camera
        if (sourceCamera == null)
            sourceCamera = Camera.main;
    }

    void LateUpdate()
    {
        if (topLeft != null && bottomRight != null)
        {
            var p0 = sourceCamera.WorldToScreenPoint(topLeft.position);
            var p1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

            var r = new Rect(p0.x / Screen.width, p1.y / Screen.height,
                (p1.x - p0.x) / Screen.width, (p0.y - p1.y) / Screen.height);

            float adjustedSize = fullSize * r.height;

            // Update the camera's screen rect
            if (r != mCam.rect) mCam.rect = r;
            if (mCam.orthographicSize != adjustedSize)
                mCam.orthographicSize = adjustedSize;
        }
    }
}
