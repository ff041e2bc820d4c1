// Stand-in for NGUI's UIRect: the base of widgets and panels (alpha, cached object and transform, world corners).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public GameObject cachedGameObject { get { return gameObject; } }

    public Transform cachedTransform { get { return transform; } }

    public abstract float alpha { get; set; }

    /// <summary>
    /// Corners in world space: bottom-left, top-left, top-right, bottom-right.
    /// </summary>
    public abstract Vector3[] worldCorners { get; }
}
