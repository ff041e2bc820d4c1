/*
 * Shows an on or off state by swapping the floor button's normal sprite. Calling SetState with no
 * argument shows the on state.
 */
using UnityEngine;

public class SettingStateShow : MonoBehaviour {
    public UIButton btn_Floor;
    public UISprite spr_Sign;
    public UILabel lab_Sign;
    public void SetState(bool state = true)
    {
        if (state)
        {
            btn_Floor.normalSprite = "6_on";
        }
        else
        {
            btn_Floor.normalSprite = "6_off";
        }
    }
}
