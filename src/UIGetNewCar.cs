/*
 * Shows a confirm popup with the icon of a newly obtained car, or of a daily gift, through two
 * setRewardInfo overloads. Confirm hides it; the Esc handler and the enable and disable hooks are
 * empty, so Esc is never registered here.
 */
using UnityEngine;

public class UIGetNewCar : UISpecialEffectUser
{
    public UIButton btnConfirm;
    public UISprite sprRewardInfo;//图片
    public GameObject other;

    /// <summary>
    /// Indexed by carType - 1, so car types 1 to 8 are valid.
    /// </summary>
    static public string[] car_SpriteNames = new string[] { "Car_01", "Car_02", "Car_03", "Car_04", "Car_05", "Car_06","Car_07","Car_08" };
    private void Awake()
    {
        UIEventListener.Get(btnConfirm.gameObject).onClick += OnClickConfirm;
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    void OnClickEsc()
    {
    }
    void OnClickConfirm(GameObject button)
    {
        SpecialEffectControl.SetActive(this.gameObject, false);
    }

    /// <summary>
    /// Picks the icon with the same rules as UIDailyReward.setRewardInfo, and likewise needs a
    /// non-null gift. Only the sprite is applied on this popup.
    /// </summary>
    public void setRewardInfo(WelveVo.DailyGiftStruct dailyGift = null)
    {
        string labInfo = string.Empty;
        string sprInfo = string.Empty;

        switch (dailyGift.giftType)
        {
            case GiftType.Money:
                labInfo = "X " + dailyGift.moneyNum;
                sprInfo = UIDailyGift.MoneySpriteNames[(int)dailyGift.moneyType - 1];
                break;

            case GiftType.CarPoint:
                labInfo = "X " + dailyGift.carPointNum;
                sprInfo = UIDailyGift.CarPointSpriteNames[dailyGift.carPointType - 1];
                break;

            case GiftType.TechnologyPoint:
                labInfo = "X " + dailyGift.technologyPointNum;
                sprInfo = UIDailyGift.TechnologyPointSpriteNames[(int)dailyGift.technologyPointType - 1];
                break;
            default:
                // An unknown gift type leaves the sprite name empty.
                Debug.Log("What UITreasureBoxOpen????");
                break;
        }

        sprRewardInfo.spriteName = sprInfo;
        sprRewardInfo.MakePixelPerfect();
    }

    public void setRewardInfo(int carType)
    {
        // Example: carType 3 selects car_SpriteNames[2]; a carType of 0 or above 8 throws
        // IndexOutOfRangeException.
        sprRewardInfo.spriteName = car_SpriteNames[carType-1];
        sprRewardInfo.MakePixelPerfect();
    }

    public override void HelpShowFront()
    {
        NGUITools.SetActive(other.gameObject,true);
    }

    public override void HelpHideFront()
    {
        NGUITools.SetActive(other.gameObject, false);
    }
}
