/*
 * Shows a popup for one daily gift. setRewardInfo builds an "X n" label and picks an icon from
 * UIDailyGift's static arrays based on the gift type and subtype. Confirm or Esc hides the popup
 * through SpecialEffectControl. Esc registration borrows UIDailyGift's UIControl, so that panel
 * must have run Awake before this popup is enabled.
 */
using UnityEngine;

public class UIDailyReward : UISpecialEffectUser
{

    public UIButton btnConfirm;
    public UISprite sprRewardInfo;//图片
    public UILabel labRewardInfo;//文本
    public GameObject other;
    public UIDailyGift m_uiDailyGift;

    private void Awake()
    {
        UIEventListener.Get(btnConfirm.gameObject).onClick += OnClickConfirm;
    }

    private void OnEnable()
    {
        m_uiDailyGift.m_uiControl.RegisterOnEscListener(OnClickEsc);
    }

    private void OnDisable()
    {
        m_uiDailyGift.m_uiControl.UnRegisterOnEscListener(OnClickEsc);
    }

    void OnClickEsc()
    {
        OnClickConfirm(null);
    }
    void OnClickConfirm(GameObject button)
    {
        SpecialEffectControl.SetActive(this.gameObject,false);
    }

    /// <summary>
    /// The default is null, but giftType is read at once, so callers must pass a gift. Example:
    /// Money with moneyNum 500 and moneyType 2 gives the label "X 500" and the sprite
    /// MoneySpriteNames[1].
    /// </summary>
    public void setRewardInfo(WelveVo.DailyGiftStruct dailyGift = null)
    {
        string labInfo = string.Empty;
        string sprInfo = string.Empty;

        switch (dailyGift.giftType)
        {
            case GiftType.Money:
                labInfo = "X "+dailyGift.moneyNum;
                // Subtype enums are 1-based here; a value of 0 or past the array end throws
                // IndexOutOfRangeException.
                sprInfo = UIDailyGift.MoneySpriteNames[(int)dailyGift.moneyType - 1];
                break;

            case GiftType.CarPoint:
                labInfo = "X "+dailyGift.carPointNum;
                sprInfo = UIDailyGift.CarPointSpriteNames[dailyGift.carPointType - 1];
                break;

            case GiftType.TechnologyPoint:
                labInfo = "X " + dailyGift.technologyPointNum;
                sprInfo = UIDailyGift.TechnologyPointSpriteNames[(int)dailyGift.technologyPointType - 1];
                break;
            // An unknown gift type leaves both strings empty, so the label and sprite are blanked.
            default:
           		Debug.Log("What UITreasureBoxOpen????"); 
                break;
        }

        labRewardInfo.text = labInfo;
        sprRewardInfo.spriteName = sprInfo;
        // Icons differ in size, so the sprite is resized to its native pixel size after each
        // change.
        sprRewardInfo.MakePixelPerfect();
    }

    /// <summary>
    /// Shows and hides the companion object together with the popup.
    /// </summary>
    public override void HelpShowFront()
    {
        NGUITools.SetActive(other.gameObject,true);
    }
    public override void HelpShowBack()
    {

    }
    public override void HelpHideFront()
    {
        NGUITools.SetActive(other.gameObject, false);
    }
    public override void HelpHideBack()
    {
    }

}
