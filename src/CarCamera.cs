/*
 * Holds a car's camera mount points and view mode, and keeps the car's model and the camera
 * controller in step with that mode. switchCameraType cycles through four modes. OpenLockSelf and
 * CloseLockSelf lay the orbit-around-body mode over whichever mode was active, then restore it.
 * Each change shows the interior or exterior model first, then tells the CamCarControl singleton
 * to update.
 */
using UnityEngine;

/// <summary>
/// 小车摄像头：每辆车的摄像机挂点和视角类型，切换视角时通知CamCarControl。
/// </summary>
public class CarCamera : MonoBehaviour
{
    public CarCameraType carCameraType = CarCameraType.FreeTurn;   //当前视角类型

    public Transform cameraLookPosition;        //自由转动时的注视点
    public Transform cameraLockBack;            //后方锁定挂点
    public Transform cameraLockInside;          //车内锁定挂点
    public Transform cameraLockSideView;        //三视角锁定挂点
    public Transform cameraLockSelfAround;      //固定车身旋转挂点(由CarCameraAround转动)

    public float distanceTarget = 6.0f;         //跟随距离
    public float heightTarget = 2.0f;           //跟随高度
    public float targetHeightRatio = 0.5f;      //注视点高度比例

    /// <summary>
    /// Mode to return to when LockSelfAround ends.
    /// </summary>
    private CarCameraType lastCarCameraType = CarCameraType.FreeTurn;  //环视前的视角
    private CarChassis m_carChassis;
    private CarCameraAround m_carCameraAround;

    private void Awake()
    {
        m_carChassis = gameObject.GetComponentInChildren<CarChassis>();
        // Either lookup may find nothing; SetCameraType and OpenLockSelf skip a missing one.
        m_carCameraAround = gameObject.GetComponentInChildren<CarCameraAround>();
    }

    /// <summary>
    /// 依次切换视角：自由转动→后方锁定→车内锁定→三视角锁定→自由转动(环视只在按住摇杆时使用)
    /// </summary>
    public void switchCameraType()
    {
        switch (carCameraType)
        {
            case CarCameraType.FreeTurn:
                carCameraType = CarCameraType.LockBack;
                break;
            case CarCameraType.LockBack:
                carCameraType = CarCameraType.LockInside;
                break;
            case CarCameraType.LockInside:
                carCameraType = CarCameraType.LockSideView;
                break;
            // Any other mode, including LockSelfAround, returns to FreeTurn.
            default:
                carCameraType = CarCameraType.FreeTurn;
                break;
        }
        SetCameraType();
    }

    /// <summary>
    /// 按住摇杆时临时切到固定车身旋转
    /// </summary>
    public void OpenLockSelf()
    {
        // Skipped when already orbiting, so a second call cannot store LockSelfAround as the mode
        // to return to.
        if (carCameraType != CarCameraType.LockSelfAround)
            lastCarCameraType = carCameraType;
        carCameraType = CarCameraType.LockSelfAround;
        // FindObjectOfType returns the first joystick found in the scene, or null if there is
        // none.
        if (null != m_carCameraAround)
            m_carCameraAround.joyStick = FindObjectOfType<UIJoyStick>();
        SetCameraType();
    }

    /// <summary>
    /// 松开摇杆时恢复原来的视角
    /// </summary>
    public void CloseLockSelf()
    {
        carCameraType = lastCarCameraType;
        SetCameraType();
    }

    /// <summary>
    /// 暂停时松不开摇杆，先恢复原来的视角
    /// </summary>
    public void OnPauseGame()
    {
        // The view is restored to its saved mode while paused, since the joystick release cannot
        // arrive then.
        if (carCameraType == CarCameraType.LockSelfAround)
            CloseLockSelf();
    }

    public void OnResumeGame()
    {
        //继续时保持暂停时恢复的视角
    }

    //车内视角显示内车、隐藏外车，其他视角相反
    private void SetCameraType()
    {
        if (null != m_carChassis)
        {
            if (carCameraType == CarCameraType.LockInside)
            {
                m_carChassis.showInteriorCar();
                m_carChassis.hideExteriorCar();
            }
            else
            {
                m_carChassis.hideInteriorCar();
                m_carChassis.showExteriorCar();
            }
        }
        Singleton<CamCarControl>.Instance.SetCameraType();
    }
}
