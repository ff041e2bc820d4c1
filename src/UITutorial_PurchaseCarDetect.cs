/*
 * Watches the player's money and car points until car carType can be bought. Start registers for
 * both change events and runs the check once at once, so the current state counts too. If any car
 * from row 2 upward is already bought, the check unregisters and hides the object. It then records
 * the tutorial purchase state. If carType is unbought and either price is covered, the check
 * unregisters and recycles the tutorial. If carType is bought, it unregisters and hides the
 * object. An unbought, unaffordable car leaves the listeners in place for the next change.
 */
using System;
using UnityEngine;

public class UITutorial_PurchaseCarDetect : UITutorial
{
    public int carType = 2;

    private void Start()
    {
        PlayerPossessData.RegisterOnMoneyChangeListener(this.OnMoneyAndCarPointChange);
        PlayerPossessData.RegisterOnCarPointChangeListener(this.OnMoneyAndCarPointChange);
        // The immediate call covers a player who could already afford the car before any change
        // event fires.
        this.OnMoneyAndCarPointChange();
    }

    private void OnDestroy()
    {
        PlayerPossessData.UnRegisterOnMoneyChangeListener(this.OnMoneyAndCarPointChange);
        PlayerPossessData.UnRegisterOnCarPointChangeListener(this.OnMoneyAndCarPointChange);
    }

    private void OnMoneyAndCarPointChange()
    {
        // With MAX_CAR_COUNT 5 this checks rows 2 to 5, and any bought one ends the watch.
        for (int index = 1; index < GameData.MAX_CAR_COUNT; ++index)
        {
            if (WelveVo.Table_UserCar.QueryRow(index + 1).purchaseState == 1)
            {
                PlayerPossessData.UnRegisterOnMoneyChangeListener(this.OnMoneyAndCarPointChange);
                PlayerPossessData.UnRegisterOnCarPointChangeListener(this.OnMoneyAndCarPointChange);
                NGUITools.SetActive(gameObject, false);
                TutorialManage.RecordTutorialPurchaseState();
                return;
            }
        }
        if (WelveVo.Table_UserCar.QueryRow(this.carType).purchaseState == 0)
        {
            // Either currency is enough; for example, 800 gold against a price of 1000 still
            // passes when car points are 12 against a price of 10.
            if (WelveVo.Table_Car.PurchasePriceMoneyNum(this.carType) <= PlayerPossessData.GetMoneyNum(MoneyType.Gold) || WelveVo.Table_Car.PurchasePriceCarPoint(this.carType) <= PlayerPossessData.GetCarTypePoints(this.carType))
            {
                PlayerPossessData.UnRegisterOnMoneyChangeListener(this.OnMoneyAndCarPointChange);
                PlayerPossessData.UnRegisterOnCarPointChangeListener(this.OnMoneyAndCarPointChange);
                base.thisControl.Recycle(this);
            }
        }
        else
        {
            // Reached when carType's row reports a purchaseState other than 0.
            PlayerPossessData.UnRegisterOnMoneyChangeListener(this.OnMoneyAndCarPointChange);
            PlayerPossessData.UnRegisterOnCarPointChangeListener(this.OnMoneyAndCarPointChange);
            NGUITools.SetActive(gameObject, false);
        }
    }
}
