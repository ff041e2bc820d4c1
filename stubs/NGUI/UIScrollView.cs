// Stand-in for NGUI's UIScrollView: moves its panel over the content along the allowed axes; it has no momentum.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
        Unrestricted,
    }

    public Movement movement = Movement.Horizontal;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }

    public bool canMoveHorizontally
    {
        get { return movement == Movement.Horizontal || movement == Movement.Unrestricted; }
    }

    public bool canMoveVertically
    {
        get { return movement == Movement.Vertical || movement == Movement.Unrestricted; }
    }

    /// <summary>
    /// The bounds of the active widgets under the scroll view, in its own space.
    /// </summary>
    public Bounds bounds
    {
        get
        {
            Transform t = transform;
            bool found = false;
            Vector3 min = Vector3.zero;
            Vector3 max = Vector3.zero;
            foreach (UIWidget w in GetComponentsInChildren<UIWidget>())
            {
                if (!w.enabled) continue;
                foreach (Vector3 corner in w.worldCorners)
                {
                    Vector3 p = t.InverseTransformPoint(corner);
                    if (!found) { min = p; max = p; found = true; continue; }
                    min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
                    max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
                }
            }
            return new Bounds((min + max) * 0.5f, max - min);
        }
    }

    /// <summary>
    /// Brings the top-left of the content to the top-left of the view.
    /// </summary>
    public void ResetPosition()
    {
        UIPanel p = panel;
        if (p == null) return;
        Bounds b = bounds;
        if (b.size == Vector3.zero) return;
        Vector4 cr = p.finalClipRegion;
        Vector3 relative = Vector3.zero;
        if (canMoveHorizontally) relative.x = (cr.x - 0.5f * cr.z) - b.min.x;
        if (canMoveVertically) relative.y = (cr.y + 0.5f * cr.w) - b.max.y;
        MoveRelative(relative);
    }

    /// <summary>
    /// Moves the content; the clip region moves back so the view stays where it is.
    /// </summary>
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        UIPanel p = panel;
        if (p != null) p.clipOffset = new Vector2(p.clipOffset.x - relative.x, p.clipOffset.y - relative.y);
    }

    /// <summary>
    /// No scroll bar is attached to the stand-in, so there is nothing to update.
    /// </summary>
    public void UpdateScrollbars() { }
}
