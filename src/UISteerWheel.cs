/*
 * Each press restarts the drag from zero, and a release recentres the wheel through SetSteer(0).
 */
using UnityEngine;

/// <summary>
/// 方向盘: 左右拖动转动, steerWheelX 为 -1..1 (方向盘转角, 逆时针即左转为正), 松开后回正.
/// </summary>
public class UISteerWheel : MonoBehaviour
{
    public float dragLength = 150f;                        //打满方向的拖动像素距离
    public float maxAngle = 90f;                           //方向盘最大转角

    public float steerWheelX;

    private float dragOffset;

    void OnPress(bool isPressed)
    {
        dragOffset = 0f;
        if (!isPressed)
            SetSteer(0f);
    }

    void OnDrag(Vector2 delta)
    {
        dragOffset += delta.x;
        // Dragging right lowers the value: 75 px right with dragLength 150 gives -0.5, which turns
        // the wheel to -45 degrees.
        SetSteer(Mathf.Clamp(-dragOffset / dragLength, -1f, 1f));
    }

    private void SetSteer(float value)
    {
        steerWheelX = value;
        transform.localEulerAngles = new Vector3(0f, 0f, steerWheelX * maxAngle);
    }
}
