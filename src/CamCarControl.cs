/*
 * Switches the view between three camera rigs: CamSmoothFollow following the car, CamSeeScene
 * flying a path, and CamWatchScene. Init binds a car and reads its CarCamera to choose the follow
 * target. It then closes both scene views, which leaves the follow rig active. Opening a scene
 * view disables the follow rig; closing one re-enables it and snaps its height and angle back to
 * the target. The pause and resume hooks, registered in InitOnAwake and removed in OnDestroy, act
 * only on the follow rig in FreeTurn mode.
 */
using UnityEngine;

public class CamCarControl : Singleton<CamCarControl>
{
	public CamSmoothFollow         m_camSmoothFollow;
	public CamSeeScene             m_camSeeScene;
	public CamWatchScene           m_camWatchScene;
	
	[HideInInspector]
	public CarControl              car_CarControl;
	[HideInInspector]
	public CarCamera               car_CarCamera;
	
	protected override void InitOnAwake()
	{
		GameControl.RegisterOnPauseListener(OnPauseGame);
		GameControl.RegisterOnResumeListener(OnResumeGame);
	}
	
	void OnDestroy()
	{
		GameControl.UnRegisterOnPauseListener(OnPauseGame);
		GameControl.UnRegisterOnResumeListener(OnResumeGame);
	}
	
	public void Init(CarControl carControl)
	{
		if (null == carControl) {
			return;
		}
		
		car_CarControl = carControl;
		
		car_CarCamera = this.car_CarControl.gameObject.GetComponent<CarCamera>();
		
		m_camSmoothFollow.Init(car_CarControl);
		
		SetCameraType();
		
		CloseSeeScene();
		CloseWatchScene();
	}
	
	public void SetCameraType()
	{
		if (null == car_CarCamera) {
			return;
		}

		m_camSmoothFollow.carCameraType = car_CarCamera.carCameraType;

		// The child camera starts off, and only the LockInside case turns it back on.
		m_camSmoothFollow.childCamera.gameObject.SetActive(false);
		
		// Zeroing the pivot clears any offset that the follow rig's collision shake left behind.
		m_camSmoothFollow.pivot.transform.localPosition = Vector3.zero;
		
		switch(car_CarCamera.carCameraType) {
			case CarCameraType.FreeTurn:
				m_camSmoothFollow.target = car_CarCamera.cameraLookPosition;
				break;
			case CarCameraType.LockBack:
				m_camSmoothFollow.target = car_CarCamera.cameraLockBack;
				break;
			case CarCameraType.LockInside:
				m_camSmoothFollow.target = car_CarCamera.cameraLockInside;
				m_camSmoothFollow.childCamera.gameObject.SetActive(true);
				break;
			case CarCameraType.LockSideView:
				m_camSmoothFollow.target = car_CarCamera.cameraLockSideView;
				break;
			case CarCameraType.LockSelfAround:
				m_camSmoothFollow.target = car_CarCamera.cameraLockSelfAround;
				break;
		}
	}
	
	private void OnPauseGame()
	{
		if (m_camSmoothFollow.carCameraType == CarCameraType.FreeTurn) {
			m_camSmoothFollow.enabled = false;
		}
	}
	
	private void OnResumeGame()
	{
		// Resume keeps the follow rig off while the path view is still running.
		if (m_camSmoothFollow.carCameraType == CarCameraType.FreeTurn && !m_camSeeScene.enabled) {
			m_camSmoothFollow.enabled = true;
		}
	}
	
	public void OpenSeeScene()
	{
		m_camSeeScene.enabled = true;
		m_camSmoothFollow.enabled = false;
	}
	
	public void CloseSeeScene()
	{
		m_camSeeScene.enabled = false;
		m_camSmoothFollow.enabled = true;
		
		m_camSmoothFollow.RecoveryOrigin();
	}
	
	public void OpenWatchScene()
	{
		m_camWatchScene.enabled = true;
		m_camSmoothFollow.enabled = false;
		
		m_camWatchScene.Init();
	}
	
	public void CloseWatchScene()
	{
		m_camWatchScene.enabled = false;
		m_camSmoothFollow.enabled = true;
		
		m_camSmoothFollow.RecoveryOrigin();
	}
}
