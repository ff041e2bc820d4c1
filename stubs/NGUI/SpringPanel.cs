// Stand-in for NGUI's SpringPanel: moves a panel to a target; the stand-in snaps there at once instead of springing.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public Vector3 target = Vector3.zero;
    public float strength = 10f;

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;

        Transform t = go.transform;
        Vector3 offset = pos - t.localPosition;
        t.localPosition = pos;
        // The clip region moves back, so the view stays where it is on screen.
        UIPanel panel = go.GetComponent<UIPanel>();
        if (panel != null) panel.clipOffset = new Vector2(panel.clipOffset.x - offset.x, panel.clipOffset.y - offset.y);
        return sp;
    }
}
