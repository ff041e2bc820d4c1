/*
 * Map-choice panel between car select and driving. Back or Esc hides it, and every hide reopens
 * the car-select panel through HelpHideBack. The drive button marks the current garage in
 * GarageManage and loads that garage's scene through UILoading. Each time the panel comes to
 * front, the garage appear effect starts.
 */
using UnityEngine;

/// <summary>
/// 选择地图（车库）界面：列表中选择车库（ScrollViewGarage），btnDriveTraffic进入该车库所在场景
/// </summary>
public class UIChangeMap : UISpecialEffectUser
{
    public UIButton btnBack;
    public UIButton btnDriveTraffic;    //进入自由驾驶

    public GarageAppear m_garageAppear;

    private UIControl m_uiControl;

    void Awake()
    {
        m_uiControl = gameObject.GetComponentInParent<UIControl>();
        UIEventListener.Get(btnBack.gameObject).onClick += OnClickBack;
        UIEventListener.Get(btnDriveTraffic.gameObject).onClick += OnClickDriveTraffic;
    }

    void OnEnable()
    {
        m_uiControl.RegisterOnEscListener(OnClickEsc);
    }

    void OnDisable()
    {
        m_uiControl.UnRegisterOnEscListener(OnClickEsc);
    }

    void OnClickEsc()
    {
        OnClickBack(null);
    }

    void OnClickBack(GameObject button)
    {
        SpecialEffectControl.SetActive(gameObject, false);
    }

    /// <summary>
    /// 进入当前车库所在的场景，并记录该车库已开启
    /// </summary>
    void OnClickDriveTraffic(GameObject button)
    {
        // The garage is marked first, so its state is set before UILoading takes over.
        GarageManage.SetGarageLockState(GarageManage.CurrentGarage.garageID);
        UILoading.LoadScene(GarageManage.GetCurrentSceneName(), UILoading.LoadingType.Enter);
    }

    public override void HelpShowFront()
    {
        base.HelpShowFront();
        m_garageAppear.StartEffectAppear();
    }

    /// <summary>
    /// 返回选车界面
    /// </summary>
    public override void HelpHideBack()
    {
        base.HelpHideBack();
        m_uiControl.createCarShow();
    }
}
