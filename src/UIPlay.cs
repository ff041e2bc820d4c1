/*
 * The in-game HUD singleton. It routes drive, brake, joystick and button presses to the current
 * car's input and camera components, mirrors the ESP, TC and ABS state every frame, and switches
 * the small-game overlays. setCarUIInteractive must be called with a car before the button
 * handlers or Update run, because they use the car components it caches. Pause opens the pause
 * menu, pauses the game and may show ads first.
 */
using System;
using UnityEngine;
public class UIPlay : Singleton<UIPlay>
{
	public UIButton btnMoveForward;

	public UIButton btnMoveBack;

	public UIButton btnHandBrake;

	public UIButton btnTrailer;

	public UIButton btnRepair;

	public UIButton btnCarESP;

	public UIButton btnCarTC;

	public UIButton btnCarABS;

	public UIButton btnPause;

	public UIButton btnForwardLight;

	public UIButton btnJoyStick;

	public UIButton btnSwtichCamera;

	public UIPlaySmallGame uiPlaySmallGame;

	public UIPlayDestruction uiPlayDestruction;

	public UIPlayTrial uiPlayTrial;

	public UIPlaySafeDriving uiPlaySafeDriving;

	public UIPlaySmallMap uiPlaySmallMap;

	public UIPlaySpeedShow uiPlaySpeedShow;

	public UIPlayTreasureBox uiPlayTreasureBox;

	public UIPlaySteer uiPlaySteer;

	private UISprite carESPState;

	private UISprite carTCSState;

	private UISprite carABSState;

	[HideInInspector]
	public UIJoyStick vision_JoyStick;

	/// <summary>
	/// Created in Start and asked on each pause whether a full-screen ad may be shown.
	/// </summary>
	private DoodleAds.FullScreenAdsConditions fullScreenAdsConditions;

	/// <summary>
	/// Shared by the forward and back buttons. Whichever is pressed first takes the lock, and a
	/// press on the other is ignored until a release clears it.
	/// </summary>
	private bool lockMove;

	[HideInInspector]
	public CarControl m_carControl;

	[HideInInspector]
	public CarExtremeInputUI m_carExtremeInputUI;

	[HideInInspector]
	public CarSetting m_carSetting;

	[HideInInspector]
	public CarCamera m_carCamera;

	[HideInInspector]
	public UIControl m_uiControl;

	/// <summary>
	/// Runs from the singleton's awake hook. Press listeners get both the press and the release,
	/// which the drive, brake and joystick handlers need.
	/// </summary>
	protected override void InitOnAwake()
	{
		this.m_uiControl = transform.GetComponentInParent<UIControl>();
		UIEventListener.Get(this.btnMoveForward.gameObject).onPress += this.OnPressMoveForward;
		UIEventListener.Get(this.btnMoveBack.gameObject).onPress += this.OnPressMoverBack;
		UIEventListener.Get(this.btnHandBrake.gameObject).onPress += this.OnPressHandBrake;
		UIEventListener.Get(this.btnJoyStick.gameObject).onPress += this.OnPressJoyStick;
		UIEventListener.Get(this.btnPause.gameObject).onClick += this.OnClickPause;
		UIEventListener.Get(this.btnTrailer.gameObject).onClick += this.OnClickTrailer;
		UIEventListener.Get(this.btnRepair.gameObject).onClick += this.OnClickRepair;
		UIEventListener.Get(this.btnCarESP.gameObject).onClick += this.OnClickCarESP;
		UIEventListener.Get(this.btnCarTC.gameObject).onClick += this.OnClickCarTC;
		UIEventListener.Get(this.btnCarABS.gameObject).onClick += this.OnClickCarABS;
		UIEventListener.Get(this.btnSwtichCamera.gameObject).onClick += this.OnClickSwitchCamera;
		UIEventListener.Get(this.btnForwardLight.gameObject).onClick += this.OnClickForwardLight;
		// Caches each system button's child named "state". SetCarSystemShow skips any system whose
		// child was not found.
		this.carESPState = this.btnCarESP.transform.FindChild("state").transform.GetComponent<UISprite>();
		this.carTCSState = this.btnCarTC.transform.FindChild("state").transform.GetComponent<UISprite>();
		this.carABSState = this.btnCarABS.transform.FindChild("state").transform.GetComponent<UISprite>();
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
		this.OnClickPause(null);
	}

	/// <summary>
	/// The look joystick stays disabled and its sprite is set to "NULL" until the button is
	/// pressed.
	/// </summary>
	private void Start()
	{
		this.vision_JoyStick = this.btnJoyStick.GetComponent<UIJoyStick>();
		UISprite sprite = this.btnJoyStick.GetComponent<UISprite>();
		sprite.spriteName = "NULL";
		this.vision_JoyStick.enabled = false;
		this.fullScreenAdsConditions = new DoodleAds.FullScreenAdsConditions();
	}

	/// <summary>
	/// Example: press forward (lock taken, MoveToFront), then press back (ignored). Releasing
	/// either one clears the lock and calls MoveToNull.
	/// </summary>
	private void OnPressMoveForward(GameObject button, bool onPress)
	{
		if (onPress)
		{
			if (!this.lockMove)
			{
				this.lockMove = true;
				this.m_carExtremeInputUI.MoveToFront();
			}
		}
		else if (this.lockMove)
		{
			this.lockMove = false;
			this.m_carExtremeInputUI.MoveToNull();
		}
	}

	private void OnPressMoverBack(GameObject button, bool onPress)
	{
		if (onPress)
		{
			if (!this.lockMove)
			{
				this.lockMove = true;
				this.m_carExtremeInputUI.MoveToBack();
			}
		}
		else if (this.lockMove)
		{
			this.lockMove = false;
			this.m_carExtremeInputUI.MoveToNull();
		}
	}

	/// <summary>
	/// The hand brake does not use lockMove, so it works while a move button is held, and releasing
	/// it calls MoveToNull.
	/// </summary>
	private void OnPressHandBrake(GameObject button, bool onPress)
	{
		if (onPress)
		{
			this.m_carExtremeInputUI.MoveHandBrake();
		}
		else
		{
			this.m_carExtremeInputUI.MoveToNull();
		}
	}

	/// <summary>
	/// On press, the joystick is enabled before it receives the press. On release, its axes are
	/// zeroed before the release is passed on and it is disabled, so no leftover input remains. The
	/// camera lock opens and closes with it.
	/// </summary>
	private void OnPressJoyStick(GameObject button, bool onPress)
	{
		UISprite sprite = button.GetComponent<UISprite>();
		if (onPress)
		{
			this.vision_JoyStick.enabled = true;
			this.vision_JoyStick.OnPress(onPress);
			sprite.spriteName = "Icon_eye02";
			this.m_carCamera.OpenLockSelf();
		}
		else
		{
			this.vision_JoyStick.joyStickPosX = 0f;
			this.vision_JoyStick.joyStickPosY = 0f;
			this.vision_JoyStick.OnPress(onPress);
			this.vision_JoyStick.enabled = false;
			sprite.spriteName = "NULL";
			this.m_carCamera.CloseLockSelf();
		}
	}

	/// <summary>
	/// Ad eligibility is checked and recorded before the pause menu is created and the game is
	/// paused. An interstitial is then requested on every pause.
	/// </summary>
	private void OnClickPause(GameObject button)
	{
		if (this.fullScreenAdsConditions.PauseConditionsMet())
		{
			Platform.ShowFullScreenSmall();
			this.fullScreenAdsConditions.PauseDisplayed();
		}
		this.m_uiControl.createPause();
		Singleton<GameControl>.Instance.setPause();
		CytarenSdk.Instance.ShowInterstitial();
	}

	private void OnClickTrailer(GameObject button)
	{
		this.m_carExtremeInputUI.UseTrailer();
	}

	private void OnClickRepair(GameObject button)
	{
		this.m_carExtremeInputUI.UseRepair();
	}

	private void OnClickCarESP(GameObject button)
	{
		this.m_carSetting.setCarESP(!this.m_carSetting.getCarESP());
		this.SetCarSystemShow();
	}

	private void OnClickCarTC(GameObject button)
	{
		this.m_carSetting.setCarTC(!this.m_carSetting.getCarTC());
		this.SetCarSystemShow();
	}

	private void OnClickCarABS(GameObject button)
	{
		this.m_carSetting.setCarABS(!this.m_carSetting.getCarABS());
		this.SetCarSystemShow();
	}

	private void OnClickSwitchCamera(GameObject button)
	{
		this.m_carCamera.switchCameraType();
		this.uiPlaySteer.OnChangeCarSwitchCameraListener();
	}

	/// <summary>
	/// Only the OFF state counts as off; any other light state is treated as on and closed.
	/// </summary>
	private void OnClickForwardLight(GameObject buttnon)
	{
		if (this.m_carControl.m_carLights.forwardLightsState == CarLights.CarLightState.OFF)
		{
			this.m_carControl.m_carLights.OpenCarForwardLights();
			this.btnForwardLight.normalSprite = "Icon_light01";
		}
		else
		{
			this.m_carControl.m_carLights.CloseCarForwardLights();
			this.btnForwardLight.normalSprite = "Icon_light02";
		}
	}

	/// <summary>
	/// Redrawn every frame because ABSActive, ESPActive and TCSActive change while driving, not
	/// only when the buttons are clicked.
	/// </summary>
	private void Update()
	{
		this.SetCarSystemShow();
	}

	/// <summary>
	/// For each system, the button sprite shows whether it is enabled. The state sprite has three
	/// cases: disabled, enabled but idle, and enabled and active.
	/// </summary>
	private void SetCarSystemShow()
	{
		if (null != this.carABSState)
		{
			this.btnCarABS.normalSprite = ((!this.m_carSetting.getCarABS()) ? "8_esp2" : "8_esp");
			if (this.m_carSetting.getCarABS())
			{
				this.carABSState.spriteName = ((!this.m_carControl.ABSActive) ? "8_esp_1_16x16" : "8_esp_2");
			}
			else
			{
				this.carABSState.spriteName = "8_esp_3";
			}
		}
		if (null != this.carESPState)
		{
			this.btnCarESP.normalSprite = ((!this.m_carSetting.getCarESP()) ? "8_esp2" : "8_esp");
			if (this.m_carSetting.getCarESP())
			{
				this.carESPState.spriteName = ((!this.m_carControl.ESPActive) ? "8_esp_1_16x16" : "8_esp_2");
			}
			else
			{
				this.carESPState.spriteName = "8_esp_3";
			}
		}
		if (null != this.carTCSState)
		{
			this.btnCarTC.normalSprite = ((!this.m_carSetting.getCarTC()) ? "8_esp2" : "8_esp");
			if (this.m_carSetting.getCarTC())
			{
				this.carTCSState.spriteName = ((!this.m_carControl.TCSActive) ? "8_esp_1_16x16" : "8_esp_2");
			}
			else
			{
				this.carTCSState.spriteName = "8_esp_3";
			}
		}
	}

	/// <summary>
	/// A null car is ignored and the previous car stays bound. Otherwise the input, setting and
	/// camera components are read from the car's own GameObject, and the minimap, steering and
	/// speed widgets are initialised from it.
	/// </summary>
	public void setCarUIInteractive(CarControl carControl)
	{
		if (null == carControl)
		{
			return;
		}
		this.m_carControl = carControl;
		this.m_carExtremeInputUI = this.m_carControl.transform.GetComponent<CarExtremeInputUI>();
		this.m_carSetting = this.m_carControl.transform.GetComponent<CarSetting>();
		this.m_carCamera = this.m_carControl.transform.GetComponent<CarCamera>();
		this.uiPlaySmallMap.InitInfo(this.m_carControl);
		this.uiPlaySteer.InitInfo(this.m_carControl);
		this.uiPlaySpeedShow.m_carGearDetect = carControl.gameObject.GetComponent<CarGearDetect>();
		// Clearing the lock keeps a move press held on the previous car from blocking the new one.
		this.lockMove = false;
	}

	public void setSmallGameInfo(SmallGameInfoStruct smallGameInfo, bool state)
	{
		this.uiPlaySmallGame.setSmallGameInfo(smallGameInfo, state);
	}

	/// <summary>
	/// Only Destruction, Trial and SafeDriving have overlays; other level types, including NULL,
	/// change nothing. In SafeDriving, the camera switch button is hidden while the overlay is
	/// shown.
	/// </summary>
	public void setPlaySmallGameType(bool state)
	{
		switch (GlobalData.GetGameLevelType())
		{
		case GameLevelType.Destruction:
			SpecialEffectControl.SetActive(this.uiPlayDestruction.gameObject, state, false);
			break;
		case GameLevelType.Trial:
			SpecialEffectControl.SetActive(this.uiPlayTrial.gameObject, state, false);
			break;
		case GameLevelType.SafeDriving:
			NGUITools.SetActive(this.btnSwtichCamera.gameObject, !state);
			SpecialEffectControl.SetActive(this.uiPlaySafeDriving.gameObject, state, false);
			break;
		}
	}

	public void setActive(bool state)
	{
		SpecialEffectControl.SetActive(gameObject, state, false);
	}

	public void setSmallMapActive(bool state)
	{
		SpecialEffectControl.SetActive(this.uiPlaySmallMap.gameObject, state, false);
	}
}
