/*
 * Daily bonus popover under UIMain. Its exit button and Esc both hide it, and the Esc listener is
 * registered only while it is enabled.
 */
using UnityEngine;

public class UIMainDailyBonus : UISpecialEffectUser
{
	public UIButton btnExit;
	public GameObject checkNetworkAccess;
	public UIMain m_uiMain;
	
	void Awake ()
	{
		// Replaces any inspector value with the parent UIMain.
		m_uiMain = gameObject.GetComponentInParent<UIMain>();
		UIEventListener.Get(btnExit.gameObject).onClick += OnClickExit;
	}

	void OnEnable ()
	{
		m_uiMain.m_uiControl.RegisterOnEscListener(OnClickEsc);
	}

	void OnDisable ()
	{
		m_uiMain.m_uiControl.UnRegisterOnEscListener(OnClickEsc);
	}

	void OnClickEsc ()
	{
		OnClickExit(null);
	}

	void OnClickExit (GameObject button)
	{
		SpecialEffectControl.SetActive(this.gameObject, false);
	}

	public override void HelpShowFront()
	{

	}


}
