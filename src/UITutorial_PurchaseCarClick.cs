/*
 * Marks car 2's button on the car show screen and waits for the player to act. Start parents
 * tranLuck under that button and registers for money and car-point changes. It also listens for
 * clicks on the button; OnDestroy undoes all three registrations. On each money change the handler
 * first gives up if any car from row 2 upward is bought. If neither gold nor car points are
 * enough, it removes the marker and hides this object, then loads the tutorial with ID 19.
 * Clicking the car removes the marker and then either recycles this tutorial or destroys it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UITutorial_PurchaseCarClick : UITutorial
{
    public Transform tranLuck;
    private Transform carShow_Luck;
    private UIButton btnCar;
    private int carType = 2;
    /// <summary>
    /// Tutorial ID passed to TutorialUIControl when the player can afford car 2 in neither
    /// currency.
    /// </summary>
    private int UITutorial_PurchaseCarDetect_ID = 19;

    private void Start()
    {
        UIControl iControl = UnityEngine.Object.FindObjectOfType<UIControl>();
        if (iControl)
        {
            UIButton btnCar_02 = iControl.uiCarShow.GetComponent<UICarShow>().btnCar_02;
            if (null != btnCar_02)
            {
                UIEventListener.Get(btnCar_02.gameObject).onClick += this.OnClickBtnCar;
                this.carShow_Luck = btnCar_02.transform;
            }
            // Zero local position under the button keeps the marker on the car for as long as that
            // button exists.
            this.tranLuck.SetParent(this.carShow_Luck);
            this.tranLuck.localPosition = Vector3.zero;
            this.btnCar = btnCar_02;
        }
        else
        {
            Debug.LogWarning("UIControl !!!");
        }
        PlayerPossessData.RegisterOnMoneyChangeListener(this.OnMoneyAndCarPointChange);
        PlayerPossessData.RegisterOnCarPointChangeListener(this.OnMoneyAndCarPointChange);
    }

    private void OnDestroy()
    {
        PlayerPossessData.UnRegisterOnMoneyChangeListener(this.OnMoneyAndCarPointChange);
        PlayerPossessData.UnRegisterOnCarPointChangeListener(this.OnMoneyAndCarPointChange);
        UIEventListener.Get(this.btnCar.gameObject).onClick -= this.OnClickBtnCar;
    }

    private void OnMoneyAndCarPointChange()
    {
        // Rows index+1 are checked, so with MAX_CAR_COUNT 5 the rows 2, 3, 4 and 5 are tested and
        // row 1 is skipped.
        for (int index = 1; index < GameData.MAX_CAR_COUNT; ++index)
        {
            if (WelveVo.Table_UserCar.QueryRow(index + 1).purchaseState == 1)
            {
                return;
            }
        }
        if (WelveVo.Table_UserCar.QueryRow(this.carType).purchaseState == 1)
        {
            UnityEngine.Object.Destroy(this.tranLuck.gameObject);
            NGUITools.SetActive(gameObject, false);
            TutorialManage.GetTutorialPurchaseState();
        }
        // Both prices must be out of reach; for example, 300 gold against a price of 500 with 12
        // points against a price of 10 does not enter this branch.
        if (WelveVo.Table_Car.PurchasePriceMoneyNum(this.carType) > PlayerPossessData.GetMoneyNum(MoneyType.Gold) && WelveVo.Table_Car.PurchasePriceCarPoint(this.carType) > PlayerPossessData.GetCarTypePoints(this.carType))
        {
            UnityEngine.Object.Destroy(this.tranLuck.gameObject);
            SpecialEffectControl.SetActive(gameObject, false, true);
            Singleton<TutorialUIControl>.Instance.LoadTutorialUI(this.UITutorial_PurchaseCarDetect_ID);
        }
    }

    private void OnClickBtnCar(GameObject button)
    {
        UnityEngine.Object.Destroy(this.tranLuck.gameObject);
        // Row 2 is hard-coded here rather than read from carType; an unbought car is recycled and
        // a bought one has its tutorial destroyed.
        if (WelveVo.Table_UserCar.QueryRow(2).purchaseState == 0)
        {
            base.thisControl.Recycle(this);
        }
        else
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
