/*
 * The in-game pause menu: resume, leave, toggle music and sound, and pick a steering input type.
 * Closing is split into two phases. A click records which exit was chosen in currentButtonType and
 * starts the hide effect, and HelpHideBack then acts on that choice once hiding ends. Leaving a
 * small-game level finishes the small game right away, while leaving normal play loads the main
 * scene from HelpHideBack. isHideState is set by HelpHideFront and cleared by HelpHideBack, and
 * Back clicks are ignored while it is set.
 */
using UnityEngine;
public class UIPause : UISpecialEffectUser
{
	/// <summary>
	/// Values start at 1; Resume is also the initial value of currentButtonType.
	/// </summary>
	private enum UIPauseButtonType
	{
		Resume = 1,
		Back,
		BackLevel
	}

	public UIButton btnContinue;

	public UIButton btnBack;

	public UIButton btnMusic;

	public UIButton btnSound;

	public UIButton btnSteerButton;

	public UIButton btnSteerWheel;

	public UIButton btnAcceleration;

	public UIButton btnScreen;

	private UILabel labBackInfo;

	public SettingStateShow settingStateShowMusic;

	public SettingStateShow settingStateShowSound;

	public GameObject backGround;

	private UIPause.UIPauseButtonType currentButtonType = UIPause.UIPauseButtonType.Resume;

	private UIControl m_uiControl;

	private void Awake()
	{
		this.m_uiControl = gameObject.GetComponentInParent<UIControl>();
		UIEventListener.Get(this.btnContinue.gameObject).onClick += this.OnClickContinue;
		UIEventListener.Get(this.btnBack.gameObject).onClick += this.OnClickBack;
		UIEventListener.Get(this.btnScreen.gameObject).onClick += this.OnClickContinue;
		UIEventListener.Get(this.btnMusic.gameObject).onClick += this.OnClickMusic;
		UIEventListener.Get(this.btnSound.gameObject).onClick += this.OnClickSound;
		UIEventListener.Get(this.btnSteerButton.gameObject).onClick += this.OnClickSteerButton;
		UIEventListener.Get(this.btnSteerWheel.gameObject).onClick += this.OnClickSteerWheel;
		UIEventListener.Get(this.btnAcceleration.gameObject).onClick += this.OnClickAcceleration;
		// The label is optional; setPanelInfo checks it for null before use.
		this.labBackInfo = this.btnBack.gameObject.GetComponentInChildren<UILabel>();
	}

	private void OnClickContinue(GameObject button)
	{
		this.currentButtonType = UIPause.UIPauseButtonType.Resume;
		SpecialEffectControl.SetActive(gameObject, false, false);
		Singleton<GameControl>.Instance.setResume();
	}

	/// <summary>
	/// The isHideState guard stops a second Back press during the hide effect from finishing the
	/// small game twice or changing the recorded exit.
	/// </summary>
	private void OnClickBack(GameObject button)
	{
		if (base.isHideState)
		{
			return;
		}
		// Any level type other than NULL means a small game is running. In that case the
		// small-game overlay is hidden, the game is resumed and the small game is finished here,
		// and HelpHideBack has nothing left to do for BackLevel.
		if (GlobalData.GetGameLevelType() != GameLevelType.NULL)
		{
			this.currentButtonType = UIPause.UIPauseButtonType.BackLevel;
			Singleton<UIPlay>.Instance.setPlaySmallGameType(false);
			Singleton<GameControl>.Instance.setResume();
			Singleton<GameControl>.Instance.FinishSmallGame();
		}
		else
		{
			this.currentButtonType = UIPause.UIPauseButtonType.Back;
		}
		SpecialEffectControl.SetActive(gameObject, false, false);
	}

	private void OnClickMusic(GameObject button)
	{
		GameData.SetMusicState(!GameData.GetMusicState());
		this.settingStateShowMusic.SetState(GameData.GetMusicState());
	}

	private void OnClickSound(GameObject button)
	{
		GameData.SetSoundState(!GameData.GetSoundState());
		this.settingStateShowSound.SetState(GameData.GetSoundState());
	}

	private void OnClickSteerButton(GameObject button)
	{
		// The button steering type can always be selected. The other two types are blocked while
		// the tutorial operation state is set.
		PlayerPossessData.SetCarExtremeInputType(CarSteerInputType.UISteerButton);
		this.setPanelInfo();
	}

	private void OnClickSteerWheel(GameObject button)
	{
		// While the tutorial state is on, the choice is not saved and a tutorial tip plays
		// instead.
		if (!TutorialManage.GetTutorialOperationState())
		{
			PlayerPossessData.SetCarExtremeInputType(CarSteerInputType.UISteerWheel);
			this.setPanelInfo();
		}
		else
		{
			Singleton<UIEffect>.Instance.uiEffectTip.Play(UIEffectTip.TipType.Tutorial);
		}
	}

	private void OnClickAcceleration(GameObject button)
	{
		if (!TutorialManage.GetTutorialOperationState())
		{
			PlayerPossessData.SetCarExtremeInputType(CarSteerInputType.Acceleration);
			this.setPanelInfo();
		}
		else
		{
			Singleton<UIEffect>.Instance.uiEffectTip.Play(UIEffectTip.TipType.Tutorial);
		}
	}

	/// <summary>
	/// The back label text follows the same level-type test that OnClickBack uses, so the label
	/// matches what the button will do. The three steering sprites follow the same
	/// selected/unselected rule as in UIMainSetting.
	/// </summary>
	private void setPanelInfo()
	{
		if (GlobalData.GetGameLevelType() != GameLevelType.NULL)
		{
			if (null != this.labBackInfo)
			{
				this.labBackInfo.text = "BACK TO LEVEL";
			}
		}
		else if (null != this.labBackInfo)
		{
			this.labBackInfo.text = "BACK TO MENU";
		}
		this.settingStateShowMusic.SetState(GameData.GetMusicState());
		this.settingStateShowSound.SetState(GameData.GetSoundState());
		this.btnSteerButton.normalSprite = ((PlayerPossessData.GetCarSteerInputType() == CarSteerInputType.UISteerButton) ? "6_zy2_96x80" : "6_zy_96x80");
		this.btnSteerWheel.normalSprite = ((PlayerPossessData.GetCarSteerInputType() == CarSteerInputType.UISteerWheel) ? "6_wheel_1_80x80" : "6_fxp2_104x104");
		this.btnAcceleration.normalSprite = ((PlayerPossessData.GetCarSteerInputType() == CarSteerInputType.Acceleration) ? "6_steering_1_112x68" : "6_shouji2_84x104");
	}

	private void OnEnable()
	{
		this.m_uiControl.RegisterOnEscListener(this.OnClickEsc);
	}

	private void OnDisable()
	{
		this.m_uiControl.UnRegisterOnEscListener(this.OnClickEsc);
	}

	private void OnClickEsc()
	{
		this.OnClickContinue(null);
	}

	/// <summary>
	/// Refreshes the display before calling the base show, so the panel appears with current
	/// values.
	/// </summary>
	public override void HelpShowFront()
	{
		NGUITools.SetActive(this.backGround, true);
		Platform.ShowFeatureView();
		this.setPanelInfo();
		base.HelpShowFront();
	}

	public override void HelpHideFront()
	{
		Platform.HideFeatureView();
		NGUITools.SetActive(this.backGround, false);
		base.isHideState = true;
	}

	/// <summary>
	/// Only Back leads to a scene load here: it records the garage-return time, tells UIControl to
	/// load into the car show, and then loads the main scene. Resume and BackLevel were fully
	/// handled at click time.
	/// </summary>
	public override void HelpHideBack()
	{
		switch (this.currentButtonType)
		{
		case UIPause.UIPauseButtonType.Back:
			FlashSaleManage.RecordBackGarageTime();
			UIControl.uiControlLoadType = UIControl.UIControlLoadType.CarShow;
			UILoading.LoadScene(SceneLoadingManage.Main, UILoading.LoadingType.Enter);
			break;
		}
		base.isHideState = false;
	}
}
