/*
 * Switches the main-menu camera between a fixed resting pose and orbiting the showcase car. Awake
 * captures the scene pose, and EnterCarShowUI hands control to CamLookAtCar. EnterMain turns
 * CamLookAtCar off before restoring the captured pose, so the orbit cannot move the camera
 * afterwards.
 */
using UnityEngine;

/// <summary>
/// 主场景摄像机：主界面时停在初始位置，进入选车界面时围绕展示车旋转（CamLookAtCar）
/// </summary>
public class CamUICar : MonoBehaviour
{
    public CamLookAtCar m_camLookAtCar;
    /// <summary>
    /// 进入选车界面时的俯仰角和水平角
    /// </summary>
    public float rotationAngleX = 10f;
    public float rotationAngleY = 0f;

    //主界面时摄像机的位置和角度（场景中的初始位置）
    private Vector3 mainPosition;
    private Quaternion mainRotation;

    void Awake()
    {
        mainPosition = transform.position;
        mainRotation = transform.rotation;
    }

    /// <summary>
    /// 进入选车界面：围绕当前展示车
    /// </summary>
    public void EnterCarShowUI()
    {
        // Reuses CamLookAtCar's own gesture and distance, and changes only the target car and the
        // starting angles.
        m_camLookAtCar.SetCameraInfo(Singleton<ShowCarControl>.Instance.currentCom, m_camLookAtCar.gesture, m_camLookAtCar.distanceTarget, rotationAngleX, rotationAngleY);
        m_camLookAtCar.enabled = true;
    }

    /// <summary>
    /// 回到主界面：停止旋转，回到初始位置
    /// </summary>
    public void EnterMain()
    {
        m_camLookAtCar.enabled = false;
        transform.position = mainPosition;
        transform.rotation = mainRotation;
    }
}
