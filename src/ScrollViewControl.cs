/*
 * Base class for NGUI scroll lists whose child UIButtons form a single-selection list. Awake
 * collects the grid and every child button, routes each button's click to OnClickItems, and then
 * calls the InitAwake hook for subclasses. A click is mapped to its button index and passed to
 * setCurrentItem, which shifts the current index into lastItem and asks the virtual setItemInfo to
 * apply the change; if setItemInfo returns false, both indices are rolled back. MovePos springs
 * the panel so that a given item is centred, clamped to the scrolled content.
 */
using UnityEngine;

public class ScrollViewControl : MonoBehaviour
{
    protected UIGrid m_uiGrid;
    protected UIButton[] btnItems;
    protected int lengthItem;
    protected int currentItem;
    protected int lastItem;

    public Transform tran_StartPosition;
	void Awake () {
        m_uiGrid = gameObject.GetComponentInChildren<UIGrid>();
        // Holds the buttons present in the hierarchy at Awake time. Subclasses may replace this
        // array later.
        btnItems = gameObject.GetComponentsInChildren<UIButton>();
        if (btnItems != null)
        {
            lengthItem = btnItems.Length;
            for (int i = 0; i < lengthItem; i++)
            {
                UIEventListener.Get(btnItems[i].gameObject).onClick += OnClickItems;
            }
        }
        InitAwake();
	}
    protected virtual void InitAwake()
    {

    }
    protected void OnClickItems(GameObject button)
    {
        for (int i = 0; i < lengthItem; i++)
        {
            // Searches linearly by GameObject identity. A clicked object that is not in btnItems
            // changes nothing.
            if (object.ReferenceEquals(button.gameObject, btnItems[i].gameObject))
            {
                setCurrentItem(i);
                break;
            }
        }
    }
    public virtual bool setItemInfo()
    {
        return true;
    }
    public void setCurrentItem(int _currentItem)
    {
        // tempLastItem keeps the older value so that a rejected selection can restore both
        // indices. Example with 4 items, lastItem 1 and currentItem 2: a request for 5 sets
        // currentItem to 3 (clamped) and lastItem to 2. If setItemInfo then returns false,
        // currentItem goes back to 2 and lastItem back to 1.
        int tempLastItem = lastItem;
        lastItem = currentItem;
        currentItem = Mathf.Clamp(_currentItem, 0, lengthItem - 1);
        if (!setItemInfo())
        {
            currentItem = lastItem;
            lastItem = tempLastItem;
        }
    }

    public void MovePos(Transform tranPosition)
    {
        // Without a start position there is no bound for the x clamp below, so the method does
        // nothing.
        if (null == tran_StartPosition)
        {
            return;
        }
        UIScrollView scrollView = gameObject.GetComponent<UIScrollView>();
        Vector3[] corners = scrollView.panel.worldCorners;
        // Corners 0 and 2 are opposite corners of the panel, so their midpoint is the centre of
        // the view.
        Vector3 viewCenter = (corners[2] + corners[0]) * 0.5f;
        Transform cachedTrans = scrollView.panel.cachedTransform;

        Vector3 worldOffset = tranPosition.position;
        Vector3 localOffset = cachedTrans.InverseTransformPoint(worldOffset);
        // This is the target's offset from the view centre, expressed in the panel's local space.
        localOffset = localOffset - cachedTrans.InverseTransformPoint(viewCenter);

        if (!scrollView.canMoveHorizontally) localOffset.x = 0f;
        if (!scrollView.canMoveVertically) localOffset.y = 0f;
        localOffset.z = 0f;

        // Moving the panel by the negative of that offset brings the target to the centre.
        Vector3 pos = cachedTrans.localPosition - localOffset;
        {
            float min_x = tran_StartPosition.localPosition.x;
            // min_x is the panel x at which the content start is shown. max_x subtracts the part
            // of the content width that does not fit in the clip width. Example: start 0, content
            // 1000 wide, clip 600 gives a clamp range of -400 to 0.
            float max_x = min_x - (scrollView.bounds.max.x - scrollView.bounds.min.x - scrollView.panel.finalClipRegion.z);
            pos.x = Mathf.Clamp(pos.x, max_x, min_x);
            pos.x = Mathf.Round(pos.x);
            pos.y = Mathf.Round(pos.y);
        }

        // The panel animates toward pos with a spring strength of 6 instead of jumping there.
        SpringPanel.Begin(scrollView.panel.cachedGameObject, pos, 6f);
    }
	
}
