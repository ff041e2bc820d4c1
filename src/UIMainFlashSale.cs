/*
 * Flash sale popover under UIMain. When it is shown, and whenever FlashSaleManage reports a
 * refresh, SetInfo displays only the offer panel that matches the current sale index 1 to 3. Any
 * other index deactivates the popover. Each buy button fires the static buy action before calling
 * PurchaseFlashSale with its own number, and the static show action fires on each enable.
 */
using UnityEngine;

public class UIMainFlashSale : UISpecialEffectUser
{
	public GameObject firstFlashSale;
	public GameObject secondFlashSale;
	public GameObject thirdFlashSale;
	public UIButton btnFirst;
	public UIButton btnSecond;
	public UIButton btnThird;
	public UIButton btnExit;

	public UIMain m_uiMain;

	/// <summary>
	/// Static, so subscribers outlive any single popover and must remove themselves with the
	/// UnRegister methods.
	/// </summary>
	public static System.Action OnLTO_ShowAction;
	public static System.Action OnLTO_BuyAction;

	void Awake ()
	{
		// Looked up only when no UIMain was assigned in the inspector.
		if (null == m_uiMain) {
			m_uiMain = gameObject.GetComponentInParent<UIMain>();
		}
		UIEventListener.Get (btnFirst.gameObject).onClick += OnClickFirst;
		UIEventListener.Get(btnSecond.gameObject).onClick += OnClickSecond;
		UIEventListener.Get(btnThird.gameObject).onClick += OnClickThird;
		UIEventListener.Get(btnExit.gameObject).onClick += OnClickExit;
	}

	void OnClickExit (GameObject button)
	{
		SpecialEffectControl.SetActive(this.gameObject, false);
	}

	void OnClickFirst (GameObject button)
	{
		// Buy listeners run before the purchase call for offer 1.
		if (OnLTO_BuyAction != null) {
			OnLTO_BuyAction();
		}
		FlashSaleManage.PurchaseFlashSale(1);
	}

	void OnClickSecond (GameObject button)
	{
		if (OnLTO_BuyAction != null) {
			OnLTO_BuyAction();
		}
		FlashSaleManage.PurchaseFlashSale(2);
	}

	void OnClickThird (GameObject button)
	{
		if (OnLTO_BuyAction != null) {
			OnLTO_BuyAction();
		}
		FlashSaleManage.PurchaseFlashSale(3);
	}

	void SetInfo ()
	{
		// All panels are cleared first, so at most one shows after the index changes.
		NGUITools.SetActive(firstFlashSale, false);
		NGUITools.SetActive(secondFlashSale, false);
		NGUITools.SetActive(thirdFlashSale, false);
		if(FlashSaleManage.GetCurrentFlashSaleIndex() == 1)
		{
			NGUITools.SetActive(firstFlashSale, true);
		}else if(FlashSaleManage.GetCurrentFlashSaleIndex() == 2)
		{
			NGUITools.SetActive(secondFlashSale, true);
		}else if(FlashSaleManage.GetCurrentFlashSaleIndex() == 3)
		{
			NGUITools.SetActive(thirdFlashSale, true);
		}else
		{
			// Deactivated directly with NGUITools, not through SpecialEffectControl.
			NGUITools.SetActive(this.gameObject, false);
		}
	}

	void OnEnable ()
	{
		m_uiMain.m_uiControl.RegisterOnEscListener(OnClickEsc);
		// Paired with the unregister in OnDisable, so refreshes reach only an enabled popover.
		FlashSaleManage.RegisterOnRefreshFlashSaleListener (RefreshFlashSale);
		if (OnLTO_ShowAction != null) {
			OnLTO_ShowAction();
		}
	}
	
	void OnDisable ()
	{
		m_uiMain.m_uiControl.UnRegisterOnEscListener(OnClickEsc);
		FlashSaleManage.UnRegisterOnRefreshFlashSaleListener (RefreshFlashSale);
	}
	
	void OnClickEsc ()
	{
		SpecialEffectControl.SetActive(this.gameObject, false);
	}

	public override void HelpShowFront ()
	{
		SetInfo ();
	}

	void RefreshFlashSale ()
	{
		SetInfo ();
	}

	public static void RegisterOnLTO_ShowAction (System.Action action)
	{
		OnLTO_ShowAction += action;
	}
	
	public static void UnRegisterOnLTO_ShowAction (System.Action action)
	{
		OnLTO_ShowAction -= action;
	}

	public static void RegisterOnLTO_BuyAction (System.Action action)
	{
		OnLTO_BuyAction += action;
	}
	
	public static void UnRegisterOnLTO_BuyAction (System.Action action)
	{
		OnLTO_BuyAction -= action;
	}
}
