/*
 * Turns the object about the Y axis only, so it faces the main camera while staying upright.
 */
using UnityEngine;

/// <summary>
/// 只绕Y轴转向主相机.
/// </summary>
public class LookAtCameraYRotationOnly : MonoBehaviour
{
    private Transform cameraTransform;

    void Update()
    {
        if (null == cameraTransform)
        {
            // The camera is searched for by tag each frame until it is found, and then the
            // reference is kept.
            GameObject mainCamera = GameObject.FindWithTag(TagManage.MainCamera);
            if (null == mainCamera)
                return;
            cameraTransform = mainCamera.transform;
        }
        Vector3 direction = cameraTransform.position - transform.position;
        direction.y = 0f;
        // If the camera is directly above, the flattened direction is zero and the rotation is
        // left unchanged.
        if (direction.sqrMagnitude > 0f)
            transform.rotation = Quaternion.LookRotation(direction);
    }
}
