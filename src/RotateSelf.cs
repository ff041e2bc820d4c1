/*
 * Turns its object every frame by rotateSpeed degrees per second about its own local axes.
 */
using UnityEngine;

/// <summary>
/// 自转.
/// </summary>
public class RotateSelf : MonoBehaviour
{
    public Vector3 rotateSpeed = new Vector3(0f, 90f, 0f);     //每秒转角

    void Update()
    {
        transform.Rotate(rotateSpeed * Time.deltaTime, Space.Self);
    }
}
