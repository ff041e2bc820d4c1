/*
 * Moves the map image so the target stays at the centre, with no rotation.
 */
using UnityEngine;

/// <summary>
/// 矩形小地图: 地图图片跟随目标移动, 目标保持在小地图中心. offsetPosition 是地图原点的世界坐标 (x, z).
/// </summary>
public class MiniMapRect : MonoBehaviour
{
    public Transform target;
    public Vector2 offsetPosition = Vector2.zero;
    public float MapSize = 512f;                           //地图图片的像素大小
    public float mapLength = 1024f;                        //地图对应的世界长度

    void LateUpdate()
    {
        if (null == target)
            return;
        Vector3 position = target.position;
        position.x -= offsetPosition.x;
        position.z -= offsetPosition.y;
        // Pixels per world unit: 512/1024 = 0.5, so world z 300 past the origin gives 150 px.
        position *= MapSize / mapLength;
        // Negated so the map slides opposite to the target; world z maps to the image's y.
        transform.localPosition = new Vector3(-position.x, -position.z, 0f);
    }
}
