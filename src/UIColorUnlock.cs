/*
 * Confirm only shows an ad when one is ready; the unlock itself happens in the ad callback, which
 * is registered with Platform only while the dialog is enabled. The callback and Cancel both hide
 * the dialog and tell UILookCar the outcome, true or false.
 */
using UnityEngine;

/// <summary>
/// 颜色解锁提示：离开喷漆界面时当前颜色未解锁。
/// 确认：观看视频广告后解锁并保留该颜色；取消：恢复上一次解锁的颜色
/// </summary>
public class UIColorUnlock : UISpecialEffectUser
{
    public UIButton btnConfirm;
    public UIButton btnCancel;

    private UIControl m_uiControl;

    void Awake()
    {
        m_uiControl = gameObject.GetComponentInParent<UIControl>();
        UIEventListener.Get(btnConfirm.gameObject).onClick += OnClickConfirm;
        UIEventListener.Get(btnCancel.gameObject).onClick += OnClickCancel;
    }

    void OnEnable()
    {
        m_uiControl.RegisterOnEscListener(OnClickEsc);
        Platform.Instance.RegisterOnUnityAdsCallBackListener(OnUnityAdsCallBackListener);
        // Ad readiness is sampled here on enable; OnClickConfirm checks it again before showing an
        // ad.
        btnConfirm.isEnabled = Platform.IsUnityAdsReady();
    }

    void OnDisable()
    {
        m_uiControl.UnRegisterOnEscListener(OnClickEsc);
        Platform.Instance.UnRegisterOnUnityAdsCallBackListener(OnUnityAdsCallBackListener);
    }

    void OnClickEsc()
    {
        OnClickCancel(null);
    }

    void OnClickConfirm(GameObject button)
    {
        if (Platform.IsUnityAdsReady())
        {
            Platform.ShowUnityAds();
        }
    }

    void OnClickCancel(GameObject button)
    {
        SpecialEffectControl.SetActive(gameObject, false);
        m_uiControl.uiLookCar.OnClickColorUnlock(false);
    }

    /// <summary>
    /// 视频广告看完后解锁
    /// </summary>
    void OnUnityAdsCallBackListener()
    {
        // Unlocks the paint color id currently stored in the user-car row of the selected car.
        WelveVo.Table_UserCarColor.UnlockCarColor(GameData.GetPlayerCarID(), WelveVo.Table_UserCar.QueryRow(GameData.GetPlayerCarID()).carPaintColorID);
        SpecialEffectControl.SetActive(gameObject, false);
        m_uiControl.uiLookCar.OnClickColorUnlock(true);
    }
}
