/*
 * Turns a press and drag on this widget into two axis values clamped to -1..1; each press or
 * release restarts the drag from zero, and a release also zeroes both axes.
 */
using UnityEngine;

/// <summary>
/// 视角摇杆: 按住后拖动, joyStickPosX/joyStickPosY 为 -1..1 (CarCameraAround 读取).
/// </summary>
public class UIJoyStick : MonoBehaviour
{
    public float radius = 100f;                            //拖动满格的像素距离

    public float joyStickPosX;
    public float joyStickPosY;

    private Vector2 dragOffset = Vector2.zero;

    public void OnPress(bool isPressed)
    {
        dragOffset = Vector2.zero;
        if (!isPressed)
        {
            joyStickPosX = 0f;
            joyStickPosY = 0f;
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (!enabled)
            return;
        dragOffset += delta;
        // The summed drag is divided by radius: with radius 100, 50 px right gives 0.5 and 250 px
        // is clamped to 1.
        joyStickPosX = Mathf.Clamp(dragOffset.x / radius, -1f, 1f);
        joyStickPosY = Mathf.Clamp(dragOffset.y / radius, -1f, 1f);
    }
}
