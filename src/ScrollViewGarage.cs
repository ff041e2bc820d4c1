/*
 * Garage picker. Each selection moves the frame sprite from the old button to the new one and sets
 * the current garage to the 1-based garage that matches the index.
 */
using UnityEngine;

public class ScrollViewGarage : ScrollViewControl
{

    public override bool setItemInfo()
    {
        if (btnItems == null)
        {
            return false;
        }
        btnItems[lastItem].normalSprite = "Frame_03";
        btnItems[currentItem].normalSprite = "Frame_02";

        GarageManage.CurrentGarage = GarageData.GetGarageData(currentItem + 1);
        return true;
    }
}
