// Stand-in for NGUI's UIDragScrollView: a drag on this object moves its scroll view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    void OnDrag(Vector2 delta)
    {
        if (scrollView == null || !enabled) return;
        scrollView.MoveRelative(new Vector3(scrollView.canMoveHorizontally ? delta.x : 0f, scrollView.canMoveVertically ? delta.y : 0f, 0f));
    }
}
