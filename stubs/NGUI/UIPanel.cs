// Stand-in for NGUI's UIPanel: a panel with a depth and a clip region (a zero-size region clips nothing).
using UnityEngine;

public class UIPanel : UIRect
{
    /// <summary>
    /// The clip region in the panel's space: centre x, y and size z, w.
    /// </summary>
    public Vector4 baseClipRegion = Vector4.zero;
    /// <summary>
    /// Moves the clip region against the panel's own moves, so the view stays put on screen.
    /// </summary>
    public Vector2 clipOffset = Vector2.zero;

    protected int mDepth = 0;

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    bool clipped { get { return baseClipRegion.z > 0f && baseClipRegion.w > 0f; } }

    public Vector2 GetViewSize()
    {
        if (clipped) return new Vector2(baseClipRegion.z, baseClipRegion.w);
        return new Vector2(Screen.width, Screen.height);
    }

    public Vector4 finalClipRegion
    {
        get
        {
            Vector2 size = GetViewSize();
            if (clipped) return new Vector4(baseClipRegion.x + clipOffset.x, baseClipRegion.y + clipOffset.y, size.x, size.y);
            return new Vector4(0f, 0f, size.x, size.y);
        }
    }

    /// <summary>
    /// Corners in world space: bottom-left, top-left, top-right, bottom-right.
    /// </summary>
    public Vector3[] worldCorners
    {
        get
        {
            Vector4 cr = finalClipRegion;
            float x0 = cr.x - 0.5f * cr.z;
            float y0 = cr.y - 0.5f * cr.w;
            float x1 = x0 + cr.z;
            float y1 = y0 + cr.w;
            Transform t = transform;
            return new Vector3[] {
                t.TransformPoint(new Vector3(x0, y0, 0f)),
                t.TransformPoint(new Vector3(x0, y1, 0f)),
                t.TransformPoint(new Vector3(x1, y1, 0f)),
                t.TransformPoint(new Vector3(x1, y0, 0f))
            };
        }
    }
}
