/*
 * Shows the treasure-box slots as buttons and keeps them in step with TreasureBoxManage. InitAwake
 * caches each slot's child widgets by name, fills the slots once, and subscribes setTrasureBoxInfo
 * to changes in the box count; OnDestroy removes that subscription. Each slot shows either an
 * empty marker or a box sprite with a timer label chosen by grade. Selecting an empty slot is
 * rejected, so setCurrentItem restores the previous selection.
 */
using UnityEngine;

public class ScrollViewShowTreasure : ScrollViewControl
{
    public UITreasureBoxFree m_uiTreasureBoxFree;
    private UISprite[] textures;
    private Transform[] hintTimes;
    private UILabel[] labels;
    private Transform[] emptys;
    static string[] strTextureSpriteNames = { "Box_green", "Box_silver", "Box_purple" };
    protected override void InitAwake()
    {
        // The slot count comes from the box array, so btnItems must hold at least that many
        // buttons, in slot order.
        int tempLength = TreasureBoxManage.m_treasureBoxs.Length;
        textures = new UISprite[tempLength];
        hintTimes = new Transform[tempLength];
        labels = new UILabel[tempLength];
        emptys = new Transform[tempLength];
        for (int i = 0; i < tempLength; i++)
        {
            // Children are looked up by the names "Texture", "hintTime" and "labelEmpty". The
            // label is the first UILabel found under hintTime.
            textures[i] = btnItems[i].transform.FindChild("Texture").gameObject.GetComponent<UISprite>();
            hintTimes[i] = btnItems[i].transform.FindChild("hintTime");
            labels[i] = hintTimes[i].gameObject.GetComponentInChildren<UILabel>();
            emptys[i] = btnItems[i].transform.FindChild("labelEmpty");
        }
        setTrasureBoxInfo();
        // This is removed again in OnDestroy, so the static event keeps no reference to a
        // destroyed component.
        TreasureBoxManage.RegisterChangeTreasureBoxNumListener(setTrasureBoxInfo);
    }
    private void OnDestroy()
    {
        TreasureBoxManage.UnRegisterChangeTreasureBoxNumListener(setTrasureBoxInfo);
    }
    void setBtnTreasureBox(UIButton btnTreasureBox, UISprite texture, Transform hintTime, UILabel label, Transform empty, TreasureBoxStruct treasureBoxStruct)
    {
        if (null == btnTreasureBox || treasureBoxStruct == null)
        {
            return;
        }
        // Everything is first reset to the filled-slot look, which also clears any selection
        // colour on the label. The NULL case below then hides the box and timer and shows the
        // empty marker instead.
        btnTreasureBox.normalSprite = "2_kuang_20x20";
        label.color = Color.white;
        NGUITools.SetActive(texture.gameObject, true);
        NGUITools.SetActive(hintTime.gameObject, true);
        NGUITools.SetActive(empty.gameObject, false);
        switch (treasureBoxStruct.grade)
        {
            case TreasureBoxGrade.NULL:
                texture.spriteName = null;
                label.text = null;
                NGUITools.SetActive(texture.gameObject, false);
                NGUITools.SetActive(hintTime.gameObject, false);
                NGUITools.SetActive(empty.gameObject, true);
                break;
            case TreasureBoxGrade.Green:
                texture.spriteName = strTextureSpriteNames[0];
                // Times are held in seconds. Green shows two-digit minutes, so 300 gives "05 min".
                // Yellow and red show hours, so 7200 gives "2 h".
                label.text = string.Format("{0:00} min", TreasureBoxManage.GreenTreasureBoxTime / 60);
                break;
            case TreasureBoxGrade.Yellow:
                texture.spriteName = strTextureSpriteNames[1];
                label.text = string.Format("{0:0} h", TreasureBoxManage.YellowTreasureBoxTime / 3600);
                break;
            case TreasureBoxGrade.Red:
                texture.spriteName = strTextureSpriteNames[2];
                label.text = string.Format("{0:0} h", TreasureBoxManage.RedTreasureBoxTime / 3600);
                break;
            default:
                Debug.LogError("UITreasureBoxFree setBtnTreasureBox ????");
                break;
        }
    }
    public override bool setItemInfo()
    {
        if (btnItems == null)
        {
            return false;
        }
        // Only a slot that holds a box can be selected. Returning false makes setCurrentItem roll
        // back, leaving lastItem and currentItem on the previous slot.
        if (TreasureBoxGrade.NULL != TreasureBoxManage.m_treasureBoxs[currentItem].grade)
        {
            btnItems[lastItem].normalSprite = "2_kuang_20x20";
            btnItems[currentItem].normalSprite = "GetBonus_BoxBgSelected";
            m_uiTreasureBoxFree.OnClickTreasureBox(currentItem);
            labels[lastItem].color = Color.white;
            // Dividing by 255 converts the 0-255 channel values to Unity's 0-1 range.
            labels[currentItem].color = new Color(255, 252, 0, 255) / 255;
            return true;
        }
        return false;

    }
    private void setTrasureBoxInfo()
    {
        int tempLength = TreasureBoxManage.m_treasureBoxs.Length;
        for (int i = 0; i < tempLength; i++)
        {
            // The five arrays are index-aligned, with one entry per box slot.
            setBtnTreasureBox(btnItems[i], textures[i], hintTimes[i], labels[i], emptys[i], TreasureBoxManage.m_treasureBoxs[i]);
        }
    }

}
