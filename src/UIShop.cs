/*
 * Runs a shop window with gold and diamond tabs. The static moneyType, set by the entrance buttons
 * before opening, decides which tab HelpShowFront shows. Tab clicks swap the sprites, panels and
 * the static value. While enabled, it listens for Esc, money purchases and platform package
 * purchases routed to ShopManage. On the first open of a new day with the flash sale unfinished,
 * it hides itself, stores itself on UIControl's popover stack and opens the flash sale.
 * HelpHideBack pops the stored popover and shows it again.
 */
using System;
using UnityEngine;

public class UIShop : UISpecialEffectUser
{
	public UIButton btnExit;

	public UIButton btnGoldTab;

	public UIButton btnDiamondTab;

	public GameObject uiGold;

	public GameObject uiDiamond;

	public GameObject other;

	private UIControl m_uiControl;

	/// <summary>
	/// Being static, the value carries over between openings and is shared with UIShopEntrance.
	/// </summary>
	public static MoneyType moneyType = MoneyType.Gold;

	private void Awake()
	{
		m_uiControl = gameObject.GetComponentInParent<UIControl>();
		UIEventListener.Get(btnExit.gameObject).onClick += OnClickExit;
		UIEventListener.Get(btnGoldTab.gameObject).onClick += OnClickGoldTab;
		UIEventListener.Get(btnDiamondTab.gameObject).onClick += OnClickDiamondTab;
	}

	private void OnEnable()
	{
		// The bool cast uses Unity's object check, so a shop with no UIControl parent just skips
		// the Esc hookup.
		if ((bool)m_uiControl)
		{
			m_uiControl.RegisterOnEscListener(OnClickEsc);
		}
		ShopManage.RegisterOnMoneyPurchaseListener(OnMoneyPurchase);
		Platform.Instance.RegisterOnPurcasePackageSuccessListener(ShopManage.OnPurchaseDiamondSuccessListener);
	}

	private void OnDisable()
	{
		if ((bool)m_uiControl)
		{
			m_uiControl.UnRegisterOnEscListener(OnClickEsc);
		}
		ShopManage.UnRegisterOnMoneyPurchaseListener(OnMoneyPurchase);
		Platform.Instance.UnRegisterOnPurcasePackageSuccessListener(ShopManage.OnPurchaseDiamondSuccessListener);
	}

	private void OnClickEsc()
	{
		OnClickExit(null);
	}

	private void OnClickExit(GameObject button)
	{
		SpecialEffectControl.SetActive(gameObject, state: false, dynamic: false);
	}

	private void OnClickGoldTab(GameObject button)
	{
		// Clicking the tab that is already active changes nothing.
		if (moneyType == MoneyType.Diamond)
		{
			btnGoldTab.normalSprite = "Shop_tab1";
			btnDiamondTab.normalSprite = "Shop_tab2";
			NGUITools.SetActive(uiGold, true);
			NGUITools.SetActive(uiDiamond, false);
			moneyType = MoneyType.Gold;
		}
	}

	private void OnClickDiamondTab(GameObject button)
	{
		if (moneyType == MoneyType.Gold)
		{
			btnGoldTab.normalSprite = "Shop_tab2";
			btnDiamondTab.normalSprite = "Shop_tab1";
			NGUITools.SetActive(uiGold, false);
			NGUITools.SetActive(uiDiamond, true);
			moneyType = MoneyType.Diamond;
		}
	}

	/// <summary>
	/// Applies the tab look for the current moneyType without changing it.
	/// </summary>
	private void setPanelInfo()
	{
		if (moneyType == MoneyType.Gold)
		{
			btnGoldTab.normalSprite = "Shop_tab1";
			btnDiamondTab.normalSprite = "Shop_tab2";
			NGUITools.SetActive(uiGold, true);
			NGUITools.SetActive(uiDiamond, false);
		}
		else
		{
			btnGoldTab.normalSprite = "Shop_tab2";
			btnDiamondTab.normalSprite = "Shop_tab1";
			NGUITools.SetActive(uiGold, false);
			NGUITools.SetActive(uiDiamond, true);
		}
	}

	public override void HelpShowFront()
	{
		if (FlashSaleManage.IsNewDayFristOpenShop() && !FlashSaleManage.ISFinishFlashSale())
		{
			NGUITools.SetActive(gameObject, false);
			FlashSaleManage.RecordNewDayFristOpenShop();
			// The shop is pushed after it is hidden, so HelpHideBack can later pop it and show it
			// again.
			m_uiControl.PushStoragePopover(gameObject);
			m_uiControl.createFlashSale();
		}
		else
		{
			NGUITools.SetActive(other, true);
			setPanelInfo();
		}
	}

	public override void HelpHideFront()
	{
		NGUITools.SetActive(other, false);
	}

	public override void HelpHideBack()
	{
		SpecialEffectControl.SetActive(m_uiControl.PopStoragePopover(), state: true, dynamic: false);
	}

	public void OnMoneyPurchase(MoneyType moneyType, int moneyNum, int moneyIndex)
	{
		// The amount bought is shown through the shared get-show effect.
		Singleton<UIEffect>.Instance.uiEffectGetShow.SetInfoOfMoney(moneyType, moneyNum);
		Singleton<UIEffect>.Instance.createEffectGetShow();
	}
}
