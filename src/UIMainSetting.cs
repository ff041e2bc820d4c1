/*
 * A settings panel that toggles music, sound and notifications, chooses one of three car steering
 * input types and shows or hides a credits view. Awake wires each button to a handler. OnEnable
 * hooks the Esc key to close the panel and refreshes the steering button sprites. The show and
 * hide hooks inherited from UISpecialEffectUser resync the toggle indicators and hide the credits.
 * Every toggle writes the new value to its store first (GameData, Platform or PlayerPossessData)
 * and then reads it back, so the indicator shows what the store reports rather than a local copy.
 */
using UnityEngine;
public class UIMainSetting : UISpecialEffectUser
{
	public UIButton btnMusic;

	public UIButton btnSound;

	public UIButton btnNotily;

	public UIButton btnCredits;

	public SettingStateShow settingStateShowMusic;

	public SettingStateShow settingStateShowSound;

	public SettingStateShow settingStateShowNotily;

	public GameObject uiCredits;

	public UIMain m_uiMain;

	public UIButton btnSteering;

	public UIButton btnWheel;

	public UIButton btnButton;

	/// <summary>
	/// Awake runs once per component, so each click handler is added only once even though the
	/// panel may be shown and hidden many times.
	/// </summary>
	private void Awake()
	{
		UIEventListener.Get(this.btnMusic.gameObject).onClick += this.OnClickMusic;
		UIEventListener.Get(this.btnSound.gameObject).onClick += this.OnClickSound;
		UIEventListener.Get(this.btnNotily.gameObject).onClick += this.OnClickNotily;
		UIEventListener.Get(this.btnSteering.gameObject).onClick += this.OnClickSteerButton;
		UIEventListener.Get(this.btnWheel.gameObject).onClick += this.OnClickWheelButton;
		UIEventListener.Get(this.btnButton.gameObject).onClick += this.OnClickButtonButton;
		UIEventListener.Get(this.btnCredits.gameObject).onClick += this.OnClickCredits;
	}

	/// <summary>
	/// Registering here and unregistering in OnDisable means Esc closes this panel only while it is
	/// active. Refreshing here picks up a steering type that was changed while the panel was
	/// hidden.
	/// </summary>
	private void OnEnable()
	{
		this.m_uiMain.m_uiControl.RegisterOnEscListener(this.OnClickEsc);
		this.SetJiaShiFangshi();
	}

	private void OnDisable()
	{
		this.m_uiMain.m_uiControl.UnRegisterOnEscListener(this.OnClickEsc);
	}

	private void OnClickEsc()
	{
		SpecialEffectControl.SetActive(gameObject, false, false);
	}

	private void OnClickMusic(GameObject button)
	{
		// Flips the stored value, then reads it back for the indicator instead of reusing the
		// negated local result.
		GameData.SetMusicState(!GameData.GetMusicState());
		this.settingStateShowMusic.SetState(GameData.GetMusicState());
	}

	private void OnClickSound(GameObject button)
	{
		GameData.SetSoundState(!GameData.GetSoundState());
		this.settingStateShowSound.SetState(GameData.GetSoundState());
	}

	private void OnClickNotily(GameObject button)
	{
		// Uses the same read-flip-reread pattern, but against the platform's notification status
		// instead of GameData.
		Platform.SetNotificationStatus(!Platform.IsNotificationOn());
		this.settingStateShowNotily.SetState(Platform.IsNotificationOn());
	}

	private void OnClickCredits(GameObject button)
	{
		// Toggles on activeSelf: a visible credits view is hidden and a hidden one is shown, both
		// through the effect helper.
		if (this.uiCredits.gameObject.activeSelf)
		{
			SpecialEffectControl.SetActive(this.uiCredits.gameObject, false, false);
		}
		else
		{
			SpecialEffectControl.SetActive(this.uiCredits.gameObject, true, false);
		}
	}

	/// <summary>
	/// Hides credits instantly with NGUITools, without an effect, so the panel always opens with
	/// credits closed. It then syncs all three indicators from storage.
	/// </summary>
	private void setPanelInfo()
	{
		NGUITools.SetActive(this.uiCredits, false);
		this.settingStateShowMusic.SetState(GameData.GetMusicState());
		this.settingStateShowSound.SetState(GameData.GetSoundState());
		this.settingStateShowNotily.SetState(Platform.IsNotificationOn());
	}

	public override void HelpShowFront()
	{
		this.setPanelInfo();
	}

	public override void HelpShowBack()
	{
	}

	public override void HelpHideFront()
	{
		SpecialEffectControl.SetActive(this.uiCredits, false, false);
	}

	public override void HelpHideBack()
	{
	}

	/// <summary>
	/// Each of the three steering handlers assigns the field on PlayerPossessData directly and then
	/// redraws the buttons.
	/// </summary>
	private void OnClickSteerButton(GameObject button)
	{
		PlayerPossessData.carSteerInputType = CarSteerInputType.Acceleration;
		this.SetJiaShiFangshi();
	}

	private void OnClickWheelButton(GameObject button)
	{
		PlayerPossessData.carSteerInputType = CarSteerInputType.UISteerWheel;
		this.SetJiaShiFangshi();
	}

	private void OnClickButtonButton(GameObject button)
	{
		PlayerPossessData.carSteerInputType = CarSteerInputType.UISteerButton;
		this.SetJiaShiFangshi();
	}

	/// <summary>
	/// The button that matches the current type gets the first sprite name in its conditional and
	/// the other two buttons get their second. For example, with UISteerWheel selected, only
	/// btnWheel takes its first sprite.
	/// </summary>
	public void SetJiaShiFangshi()
	{
		this.btnButton.normalSprite = ((PlayerPossessData.GetCarSteerInputType() == CarSteerInputType.UISteerButton) ? "6_zy2_96x80" : "6_zy_96x80");
		this.btnWheel.normalSprite = ((PlayerPossessData.GetCarSteerInputType() == CarSteerInputType.UISteerWheel) ? "6_wheel_1_80x80" : "6_fxp2_104x104");
		this.btnSteering.normalSprite = ((PlayerPossessData.GetCarSteerInputType() == CarSteerInputType.Acceleration) ? "6_steering_1_112x68" : "6_shouji2_84x104");
	}
}
