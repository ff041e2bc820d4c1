/*
 * Bobs the object up and down around its starting local position on a sine wave: floatRange is the
 * height and floatSpeed is in radians per second.
 */
using UnityEngine;

/// <summary>
/// 上下浮动.
/// </summary>
public class FloatSelf : MonoBehaviour
{
    public float floatRange = 0.3f;
    public float floatSpeed = 2f;

    private float angleRad = 0f;
    private Vector3 originPosition = Vector3.zero;

    void Awake()
    {
        originPosition = transform.localPosition;
    }

    void Update()
    {
        angleRad += Time.deltaTime * floatSpeed;
        // The angle goes back to 0 after one full cycle, where the sine is also near 0.
        angleRad = (angleRad <= 2 * Mathf.PI) ? angleRad : 0f;

        transform.localPosition = originPosition + floatRange * Mathf.Sin(angleRad) * Vector3.up;
    }
}
