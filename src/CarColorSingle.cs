/*
 * Drives one paint swatch button. SetColor either shows the default sprite with its sign, or tints
 * the white sprite with the given colour. It also shows the lock marker when the colour is locked
 * and clears the selection, and SetSelect then marks or unmarks the swatch.
 */
using UnityEngine;

public class CarColorSingle : MonoBehaviour
{
    public GameObject obj_Unlock;
    public GameObject obj_Select;
    public GameObject obj_Sign;
    public int paintColorID = 1;

    public UIButton thisButton;
    string spriteNameDefault = "Color_default";
    string spriteNameColor = "Color_white";
    public void SetColor(bool isDefault, Color printColor, bool paintColorUnlockState)
    {
        if (null == thisButton)
        {
            // Found on the first call when it was not assigned in the inspector.
            thisButton = this.gameObject.GetComponentInChildren<UIButton>();
        }

        if (isDefault)
        {
            thisButton.normalSprite = spriteNameDefault;
            if (obj_Sign)
                NGUITools.SetActive(obj_Sign, true);
        }
        else
        {
            thisButton.normalSprite = spriteNameColor;
            if (obj_Sign)
                NGUITools.SetActive(obj_Sign, false);
            // Copying the colour into the hover, pressed and disabled states keeps the swatch the
            // same colour whatever state the button is in.
            thisButton.defaultColor = printColor;
            thisButton.hover = thisButton.defaultColor;
            thisButton.pressed = thisButton.defaultColor;
            thisButton.disabledColor = thisButton.defaultColor;
        }
        if (null != obj_Unlock)
            NGUITools.SetActive(obj_Unlock, !paintColorUnlockState);
        if (null != obj_Select)
            NGUITools.SetActive(obj_Select, false);
    }

    public void SetSelect(bool isSelect = true)
    {
        if (null != obj_Select)
            NGUITools.SetActive(obj_Select, isSelect);
    }
}
