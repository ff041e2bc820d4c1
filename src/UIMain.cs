/*
 * Main menu screen holding three mutually exclusive popovers: settings, flash sale and daily
 * bonus. Each button stores which popover it wants and starts ShowPopover. ShowPopover hides the
 * other two, waits until they are inactive, then toggles the chosen one, and tapping the screen
 * hides all three. The Help overrides move the car camera and open the car show view. uiHideState
 * records whether the menu is hidden, so Esc opens the exit dialog only while the menu is shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class UIMain : UISpecialEffectUser
{

	public enum UIMainButtonType
	{
		Setting = 1,
		Sale = 2,
		Daily = 3
	}
	private UIMainButtonType currentBottonType = UIMainButtonType.Setting;

	public UIButton btnStart;
	public UIButton btnSetting;
	public UIButton btnSale;
	public UIButton btnDaily;
	public UIButton btnScreen;
	public UIMainSetting m_uiMainSetting;
	public UIMainDailyBonus m_uiMainDailyBonus;
	public UIMainFlashSale m_uiFlashSale;
	
	private bool uiHideState;
	private CamUICar m_camUICar;
	[HideInInspector]
	public
	UIControl m_uiControl;

	/// <summary>
	/// Set in Awake; the last UIMain to wake holds it.
	/// </summary>
	public static UIMain instance;

	void Awake ()
	{
		instance = this;
		m_uiControl = transform.GetComponentInParent<UIControl>();
		m_camUICar = GameObject.FindGameObjectWithTag(TagManage.MainCamera).GetComponent<CamUICar>();

		UIEventListener.Get(btnSetting.gameObject).onClick += OnClickSetting;
		UIEventListener.Get(btnSale.gameObject).onClick += OnClickSale;
		UIEventListener.Get(btnDaily.gameObject).onClick += OnClickDaily;
		UIEventListener.Get(btnScreen.gameObject).onClick += OnClickScreen;
	}

	void OnClickStart (GameObject button)
	{
		SpecialEffectControl.SetActive(this.gameObject, false);
	}

	public void OnClickStartBtn()
	{
		SpecialEffectControl.SetActive(this.gameObject, false);
	}

	void OnClickSetting (GameObject button)
	{
		CytarenSdk.Instance.ShowInterstitial ();
		currentBottonType = UIMainButtonType.Setting;
		StartCoroutine(ShowPopover());
	}

	void OnClickSale (GameObject button)
	{
		// Once the flash sale is finished, the Sale button does nothing.
		if (FlashSaleManage.ISFinishFlashSale ()) {
			return;
		}
		currentBottonType = UIMainButtonType.Sale;
		StartCoroutine(ShowPopover());
	}

	void OnClickDaily (GameObject button)
	{
		currentBottonType = UIMainButtonType.Daily;
		StartCoroutine(ShowPopover());
	}

	void OnClickScreen (GameObject button)
	{
		SpecialEffectControl.SetActive(m_uiMainDailyBonus.gameObject, false);
		SpecialEffectControl.SetActive(m_uiMainSetting.gameObject, false);
		SpecialEffectControl.SetActive(m_uiFlashSale.gameObject, false);
	}

	void OnEnable ()
	{
		m_uiControl.RegisterOnEscListener(OnClickEsc);
	}

	void OnDisable ()
	{
		m_uiControl.UnRegisterOnEscListener(OnClickEsc);
	}

	void OnClickEsc ()
	{
		if (!uiHideState) {
			m_uiControl.createExit ();
		}
	}

	IEnumerator ShowPopover ()
	{
		switch (currentBottonType) {
		case UIMainButtonType.Setting:
			SpecialEffectControl.SetActive(m_uiMainDailyBonus.gameObject, false);
			SpecialEffectControl.SetActive(m_uiFlashSale.gameObject, false);
			// The chosen popover toggles only after both others report inactive, whatever delay
			// SpecialEffectControl.SetActive adds; WaitForSeconds(0) yields at least one frame per
			// check.
			while (m_uiMainDailyBonus.gameObject.activeSelf || m_uiFlashSale.gameObject.activeSelf) {
				yield return new WaitForSeconds(0);
			}
			// Pressing the same button a second time closes its popover.
			if (m_uiMainSetting.gameObject.activeSelf) {
				SpecialEffectControl.SetActive(m_uiMainSetting.gameObject, false);
			} else {
				SpecialEffectControl.SetActive(m_uiMainSetting.gameObject, true);
			}

			break;
		case UIMainButtonType.Sale:
			SpecialEffectControl.SetActive(m_uiMainSetting.gameObject, false);
			SpecialEffectControl.SetActive(m_uiMainDailyBonus.gameObject, false);
			while (m_uiMainSetting.gameObject.activeSelf || m_uiMainDailyBonus.gameObject.activeSelf) {
				yield return new WaitForSeconds(0);
			}
			if (m_uiFlashSale.gameObject.activeSelf) {
				SpecialEffectControl.SetActive(m_uiFlashSale.gameObject, false);
			} else {
				SpecialEffectControl.SetActive(m_uiFlashSale.gameObject, true);
			}
			break;
		case UIMainButtonType.Daily:
			SpecialEffectControl.SetActive(m_uiMainSetting.gameObject, false);
			SpecialEffectControl.SetActive(m_uiFlashSale.gameObject, false);
			while (m_uiMainSetting.gameObject.activeSelf || m_uiFlashSale.gameObject.activeSelf) {
				yield return new WaitForSeconds(0);
			}
			if (m_uiMainDailyBonus.gameObject.activeSelf) {
				SpecialEffectControl.SetActive(m_uiMainDailyBonus.gameObject, false);
			} else {
				SpecialEffectControl.SetActive(m_uiMainDailyBonus.gameObject, true);
			}
			break;
		}
	}

	public override void HelpHideFront ()
	{
		// Marks the menu as hidden so Esc no longer opens the exit dialog.
		uiHideState = true;
		m_camUICar.EnterCarShowUI();
	}

	public override void HelpHideBack ()
	{
		uiHideState = false;
		m_uiControl.createCarShow();
		// All three popovers are switched off, so none is open when the menu shows again.
		NGUITools.SetActive(m_uiMainSetting.gameObject, false);
		NGUITools.SetActive(m_uiMainDailyBonus.gameObject, false);
		NGUITools.SetActive(m_uiFlashSale.gameObject, false);
	}

	public override void HelpShowFront()
	{
		Singleton<ShowCarControl>.Instance.ShowCurrentPlayerCar();
		m_camUICar.EnterMain();
	}

	public override void HelpShowBack()
	{
		// The daily bonus opens by itself only when the bonus count is not -1 and the remind state
		// is not yet set. RecordRemindRewardState then sets that state, so it does not open again.
		if (Platform.GetBonusCount() != -1 && !DailyBonusManage.GetRemindRewardState()) {
			SpecialEffectControl.SetActive(m_uiMainDailyBonus.gameObject, true);
			DailyBonusManage.RecordRemindRewardState();
		}
	}

}
