/*
 * Handles steering input in three modes taken from PlayerPossessData: left and right buttons, an
 * on-screen wheel (outside or inside-camera version), or device tilt. OnChangeCarSteerInputType
 * shows the matching widgets and enables Update only for wheel and tilt, since button mode works
 * through the press callbacks alone. InitInfo must run with the car before any input reaches it.
 * It gets the car's CarExtremeInputUI and CarCamera, applies the mode and centres the steering.
 * OnChangeCarSwitchCameraListener runs the mode setup again, because wheel mode picks its version
 * from the camera type.
 */
using System;
using UnityEngine;

public class UIPlaySteer : MonoBehaviour
{
	public GameObject obj_UISteerButton;

	public GameObject obj_UISteerWheel;

	public GameObject obj_UISteerWheelInside;

	[Header("SteerButton")]
	public UIButton btnRight;

	public UIButton btnLeft;

	/// <summary>
	/// Set while a direction press is held. A press of the other button is ignored until release,
	/// and a release of either button recentres the steering.
	/// </summary>
	private bool lockDirection;

	[Header("SteerWheel")]
	public UISteerWheel uiSteerWheel;

	public UISteerWheel uiSteerWheelInside;

	private float smoothInput;

	[HideInInspector]
	public CarExtremeInputUI m_carExtremeInputUI;

	[HideInInspector]
	public CarCamera m_carCamera;

	private CarSteerInputType currentCarSteerInputType = CarSteerInputType.UISteerButton;

	private void Awake()
	{
		UIEventListener.Get(btnRight.gameObject).onPress += OnPressDirectionRight;
		UIEventListener.Get(btnLeft.gameObject).onPress += OnPressDirectionLeft;
		PlayerPossessData.RegisterOnChangeCarSteerInputTypeListener(OnChangeCarSteerInputType);
	}

	/// <summary>
	/// A null car leaves every field and widget as it was.
	/// </summary>
	public void InitInfo(CarControl carControl)
	{
		if (null != carControl)
		{
			m_carExtremeInputUI = carControl.gameObject.GetComponent<CarExtremeInputUI>();
			m_carCamera = carControl.gameObject.GetComponent<CarCamera>();
			OnChangeCarSteerInputType();
			lockDirection = false;
			m_carExtremeInputUI.MoveToForward();
		}
	}

	private void OnDestroy()
	{
		PlayerPossessData.UnRegisterOnChangeCarSteerInputTypeListener(OnChangeCarSteerInputType);
	}

	private void OnPressDirectionLeft(GameObject button, bool onPress)
	{
		if (onPress)
		{
			if (!lockDirection)
			{
				lockDirection = true;
				m_carExtremeInputUI.MoveToLeft();
			}
		}
		else if (lockDirection)
		{
			lockDirection = false;
			m_carExtremeInputUI.MoveToForward();
		}
	}

	private void OnPressDirectionRight(GameObject button, bool onPress)
	{
		if (onPress)
		{
			if (!lockDirection)
			{
				lockDirection = true;
				m_carExtremeInputUI.MoveToRight();
			}
		}
		else if (lockDirection)
		{
			lockDirection = false;
			m_carExtremeInputUI.MoveToForward();
		}
	}

	private void Update()
	{
		// Nothing is steered until InitInfo has supplied the input component.
		if (null == m_carExtremeInputUI)
		{
			return;
		}
		switch (currentCarSteerInputType)
		{
		case CarSteerInputType.UISteerButton:
			break;
		case CarSteerInputType.UISteerWheel:
			if (null != m_carCamera && m_carCamera.carCameraType == CarCameraType.LockInside)
			{
				// The wheel's X value is passed negated.
				m_carExtremeInputUI.MoveToSteerWheel(0f - uiSteerWheelInside.steerWheelX);
			}
			else
			{
				m_carExtremeInputUI.MoveToSteerWheel(0f - uiSteerWheel.steerWheelX);
			}
			break;
		case CarSteerInputType.Acceleration:
			// Tilt under 0.05 counts as a dead zone and eases back to zero; otherwise it eases
			// toward the tilt. At 60 fps the rate is about 0.167, so smoothInput closes a sixth of
			// the gap each frame.
			if (Mathf.Abs(Input.acceleration.x) < 0.05f)
			{
				smoothInput = Mathf.Lerp(smoothInput, 0f, Time.deltaTime * 10f);
			}
			else
			{
				smoothInput = Mathf.Lerp(smoothInput, Input.acceleration.x, Time.deltaTime * 10f);
			}
			m_carExtremeInputUI.MoveToSteerWheel(smoothInput);
			break;
		}
	}

	private void _SetScreenAdapterSteerWheelInside()
	{
		// The design aspect is 5:3. On a 16:9 screen (1.778), the X scale becomes 0.9375 and the
		// wheel moves right by 480 × 0.0625 = 30.
		float screenAspect = (float)Screen.width / (float)Screen.height;
		float designAspect = 5f / 3f;
		obj_UISteerWheelInside.transform.localScale = new Vector3(designAspect / screenAspect, 1f, 1f);
		Vector3 localPosition = uiSteerWheelInside.transform.localPosition;
		localPosition.x += 480f * (1f - designAspect / screenAspect);
		uiSteerWheelInside.transform.localPosition = localPosition;
	}

	private void OnChangeCarSteerInputType()
	{
		currentCarSteerInputType = PlayerPossessData.GetCarSteerInputType();
		switch (currentCarSteerInputType)
		{
		case CarSteerInputType.UISteerButton:
			NGUITools.SetActive(obj_UISteerButton, true);
			NGUITools.SetActive(obj_UISteerWheel, false);
			NGUITools.SetActive(obj_UISteerWheelInside, false);
			// Disabling the component stops Update, because button mode needs no polling.
			enabled = false;
			break;
		case CarSteerInputType.UISteerWheel:
			if (null != m_carCamera && m_carCamera.carCameraType == CarCameraType.LockInside)
			{
				NGUITools.SetActive(obj_UISteerButton, false);
				NGUITools.SetActive(obj_UISteerWheel, false);
				NGUITools.SetActive(obj_UISteerWheelInside, true);
			}
			else
			{
				NGUITools.SetActive(obj_UISteerButton, false);
				NGUITools.SetActive(obj_UISteerWheel, true);
				NGUITools.SetActive(obj_UISteerWheelInside, false);
			}
			enabled = true;
			break;
		case CarSteerInputType.Acceleration:
			NGUITools.SetActive(obj_UISteerButton, false);
			NGUITools.SetActive(obj_UISteerWheel, false);
			NGUITools.SetActive(obj_UISteerWheelInside, false);
			enabled = true;
			break;
		}
	}

	public void OnChangeCarSwitchCameraListener()
	{
		OnChangeCarSteerInputType();
	}
}
