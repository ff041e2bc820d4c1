/*
 * Car picker. Each selection moves the highlight sprite, stores the chosen car as the player's
 * car, refreshes the parent UICarShow if there is one, and scrolls the list to centre the chosen
 * button.
 */
using UnityEngine;

public class ScrollViewShowCar : ScrollViewControl {
    private UICarShow m_uiCarShow;
    protected override void InitAwake()
    {
        base.InitAwake();
        m_uiCarShow = gameObject.GetComponentInParent<UICarShow>();
    }
    public override bool setItemInfo()
    {
        if (btnItems == null)
        {
            return false;
        }
        btnItems[lastItem].normalSprite = "Car_bg";
        btnItems[currentItem].normalSprite = "Car_selected";

        // Index 0 is car ID 1. The clamp keeps the ID within 1 to MAX_CAR_COUNT.
        GameData.SetPlayerCarID(Mathf.Clamp(currentItem + 1, 1, GameData.MAX_CAR_COUNT));

        if (null != m_uiCarShow)
        {
            m_uiCarShow.UpdateCarShow();
        }
        MovePos(btnItems[currentItem].transform);
        return true;
    }
}
