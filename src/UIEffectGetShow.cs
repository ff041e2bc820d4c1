/*
 * Shows a "+ X n" label and an icon for a reward received from an achievement, a plain money grant
 * or a daily bonus. Icons come from AchievementSingle's arrays, indexed by the subtype minus one.
 * HelpShowBack deactivates the object, so the popup closes itself without user input.
 */
using UnityEngine;

public class UIEffectGetShow : UISpecialEffectUser
{

    public UISprite sprSign;
    public UILabel labNumber;

    public void SetInfoOfAchievement(AchievementStruct dataAchievement)
    {
        // A null achievement returns early and leaves the previous label and icon on screen.
        if (dataAchievement == null) return;
        string labInfo = string.Empty;
        // Two switches over the same gift type: the first sets the label and the second sets the
        // icon. An unmatched type leaves both empty.
        switch (dataAchievement.giftType)
        {
            case GiftType.Money:
                labInfo = "+ X " + dataAchievement.moneyNum;
                break;

            case GiftType.CarPoint:
                labInfo = "+ X " + dataAchievement.carTypePoints;
                break;

            case GiftType.TechnologyPoint:
                labInfo = "+ X " + dataAchievement.technologyPoints;
                break;
        }
        labNumber.text = labInfo;

        string spriteName = string.Empty;
        switch (dataAchievement.giftType)
        {
            case GiftType.Money:
                spriteName = AchievementSingle.strMoneySpriteNames[(int)dataAchievement.moneyType - 1];
                break;

            case GiftType.CarPoint:
                // For achievements the icon comes from carType, while the count shown above comes
                // from carTypePoints.
                spriteName = AchievementSingle.strCarPointsSpriteNames[dataAchievement.carType - 1];
                break;

            case GiftType.TechnologyPoint:
                spriteName = AchievementSingle.strTechnologyPointsSpriteNames[(int)dataAchievement.technologyPointType - 1];
                break;
        }
        sprSign.spriteName = spriteName;
        sprSign.MakePixelPerfect();
    }

    /// <summary>
    /// Example: moneyType 1 with moneyNum 200 shows "+ X 200" with strMoneySpriteNames[0].
    /// </summary>
    public void SetInfoOfMoney(MoneyType moneyType, int moneyNum)
    {
        string spriteName = string.Empty;
        labNumber.text = "+ X " + moneyNum;
        spriteName = AchievementSingle.strMoneySpriteNames[(int)moneyType - 1];
        sprSign.spriteName = spriteName;
        sprSign.MakePixelPerfect();
    }

    public void SetInfoOfDailyBonus(DailyBonusStruct dailyBonusStruct)
    {
        string spriteName = string.Empty;
        switch (dailyBonusStruct.giftType)
        {
            case GiftType.Money:
                    // Money is handled fully by SetInfoOfMoney, including the icon, so the method
                    // returns before the shared sprite lines below.
                    SetInfoOfMoney(dailyBonusStruct.moneyType, dailyBonusStruct.moneyNum);
                    return;

            case GiftType.CarPoint:
                spriteName = AchievementSingle.strCarPointsSpriteNames[dailyBonusStruct.carPointType - 1];
                labNumber.text = "+ X " + dailyBonusStruct.carPointNum;
                break;

            case GiftType.TechnologyPoint:
                spriteName = AchievementSingle.strTechnologyPointsSpriteNames[(int)dailyBonusStruct.technologyPointType - 1];
                labNumber.text = "+ X " + dailyBonusStruct.technologyPointNum;
                break;

            // An unknown type logs an error and clears the icon, but the label keeps its previous
            // text.
            default:
                Debug.LogError("GetAchievementReward error");
                break;
        }
        
        sprSign.spriteName = spriteName;
        sprSign.MakePixelPerfect();
    }

    public override void HelpShowBack()
    {
        SpecialEffectControl.SetActive(this.gameObject, false);
    }

}
