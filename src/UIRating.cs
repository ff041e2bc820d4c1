/*
 * Runs a rating prompt that pauses the game while it is shown, if a GameControl exists. Esc is
 * routed to OnClickEsx, which has an empty body, so Esc leaves the prompt open. Rate calls
 * Platform.Rating and then hides the prompt and resumes, and Exit only hides and resumes.
 */
using System;
using UnityEngine;

public class UIRating : UISpecialEffectUser
{
	public UIButton btnRate;

	public UIButton btnExit;

	private UIControl m_uiControl;

	private void OnEnable()
	{
		if (Singleton<GameControl>.Instance)
		{
			Singleton<GameControl>.Instance.setPause();
		}
		// m_uiControl comes from Awake, which Unity runs before the first OnEnable on the same
		// object.
		m_uiControl.RegisterOnEscListener(OnClickEsx);
	}

	private void OnDisable()
	{
		m_uiControl.UnRegisterOnEscListener(OnClickEsx);
	}

	private void OnClickEsx()
	{
	}

	private void Awake()
	{
		m_uiControl = gameObject.GetComponentInParent<UIControl>();
		UIEventListener.Get(btnExit.gameObject).onClick += OnClickExit;
		UIEventListener.Get(btnRate.gameObject).onClick += OnClickRate;
	}

	private void OnClickExit(GameObject button)
	{
		SpecialEffectControl.SetActive(gameObject, state: false, dynamic: false);
		if (Singleton<GameControl>.Instance)
		{
			Singleton<GameControl>.Instance.setResume();
		}
	}

	private void OnClickRate(GameObject button)
	{
		Platform.Rating();
		SpecialEffectControl.SetActive(gameObject, state: false, dynamic: false);
		if (Singleton<GameControl>.Instance)
		{
			Singleton<GameControl>.Instance.setResume();
		}
	}
}
