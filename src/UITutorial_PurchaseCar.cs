/*
 * Drives the purchase step on the car show screen for car ID 2. Start shows the gold button only
 * if the player's gold covers the car's gold price. It shows the car-point button only if the
 * player's points for that car cover its point price. It copies both price labels from UICarShow's
 * real buttons and listens on those buttons and on the new-car Confirm button. A purchase click
 * removes both purchase listeners, records the purchase state and hides this object. The Confirm
 * click recycles the tutorial. Meanwhile Update copies each visible button's colour from its real
 * counterpart.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UITutorial_PurchaseCar : UITutorial
{
    /// <summary>
    /// The car ID used for the price lookups, the player's car points and the affordability checks.
    /// </summary>
    private int tutorial_PurchaseCarID = 2;
    public GameObject btnPurchaseGold;
    public GameObject btnPurchaseCarPoint;
    private UISprite spr_PurchaseGold;
    private UISprite spr_PurchaseCarPoint;
    private UILabel lab_PurchaseGold;
    private UILabel lab_PurchaseCarPoint;
    private UISprite carShow_PurchaseGold;
    private UISprite carShow_PurchaseCarPoint;

    private void Start()
    {
        // Both public button fields are dereferenced without checks and must be set.
        this.spr_PurchaseGold = this.btnPurchaseGold.GetComponent<UISprite>();
        this.spr_PurchaseCarPoint = this.btnPurchaseCarPoint.GetComponent<UISprite>();
        this.lab_PurchaseGold = this.btnPurchaseGold.GetComponentInChildren<UILabel>();
        this.lab_PurchaseCarPoint = this.btnPurchaseCarPoint.GetComponentInChildren<UILabel>();
        UICarShow iCarShow = UnityEngine.Object.FindObjectOfType<UICarShow>();
        if (iCarShow != null)
        {
            // Example: with a gold price of 500 and 300 gold, the gold button is hidden; with 500
            // or more, it shows.
            NGUITools.SetActive(this.btnPurchaseGold, PlayerPossessData.GetMoneyNum(MoneyType.Gold) >= WelveVo.Table_Car.PurchasePriceMoneyNum(this.tutorial_PurchaseCarID));
            NGUITools.SetActive(this.btnPurchaseCarPoint, PlayerPossessData.GetCarTypePoints(this.tutorial_PurchaseCarID) >= WelveVo.Table_Car.PurchasePriceCarPoint(this.tutorial_PurchaseCarID));
            // The price labels are copied once here, so a later change on the real buttons is not
            // shown on the copies.
            this.lab_PurchaseGold.text = iCarShow.btnPurchaseGold.GetComponentInChildren<UILabel>().text;
            this.lab_PurchaseCarPoint.text = iCarShow.btnPurchaseCarPoint.GetComponentInChildren<UILabel>().text;
            this.carShow_PurchaseGold = iCarShow.btnPurchaseGold.GetComponent<UISprite>();
            this.carShow_PurchaseCarPoint = iCarShow.btnPurchaseCarPoint.GetComponent<UISprite>();
            // Both real purchase buttons share one handler, so whichever is clicked first ends the
            // purchase step.
            UIEventListener.Get(iCarShow.btnPurchaseGold.gameObject).onClick += this.OnClickPurchase;
            UIEventListener.Get(iCarShow.btnPurchaseCarPoint.gameObject).onClick += this.OnClickPurchase;
            UIEventListener.Get(iCarShow.m_uiGetNewCar.btnConfirm.gameObject).onClick += this.OnClickRecycle;
        }
    }

    private void OnClickPurchase(GameObject button)
    {
        // The screen is looked up again because the click handler keeps no reference to it.
        UICarShow iCarShow = UnityEngine.Object.FindObjectOfType<UICarShow>();
        if (null != iCarShow)
        {
            UIEventListener.Get(iCarShow.btnPurchaseGold.gameObject).onClick -= this.OnClickPurchase;
            UIEventListener.Get(iCarShow.btnPurchaseCarPoint.gameObject).onClick -= this.OnClickPurchase;
        }
        TutorialManage.RecordTutorialPurchaseState();
        SpecialEffectControl.SetActive(gameObject, false, false);
    }

    private void OnClickRecycle(GameObject button)
    {
        UIEventListener.Get(button).onClick -= this.OnClickRecycle;
        base.thisControl.Recycle(this);
    }

    private void Update()
    {
        // activeInHierarchy skips a copy that Start hid because the player cannot afford that
        // currency.
        if (null != this.spr_PurchaseGold && this.spr_PurchaseGold.gameObject.activeInHierarchy && null != this.carShow_PurchaseGold)
        {
            this.spr_PurchaseGold.color = this.carShow_PurchaseGold.color;
        }
        if (null != this.spr_PurchaseCarPoint && this.spr_PurchaseCarPoint.gameObject.activeInHierarchy && null != this.carShow_PurchaseCarPoint)
        {
            this.spr_PurchaseCarPoint.color = this.carShow_PurchaseCarPoint.color;
        }
    }
}
