/*
 * Runs the daily lucky-draw panel. When shown, it turns on the sibling UI and refreshes the wheel
 * and the button pulse. The Good Luck button asks DailyGiftManage for today's result index, hands
 * it to the wheel effect, starts the spin, and uses up today's gift state. While a spin is in
 * progress, isLuckDarwing blocks closing by the back button or Esc until checkedShow clears it and
 * shows UIDailyReward for the chosen gift. The static sprite-name arrays are shared with
 * UIDailyReward and UIGetNewCar.
 */
using UnityEngine;

public class UIDailyGift : UISpecialEffectUser
{


    /// <summary>
    /// Indexed by (int)moneyType - 1, so money type values 1 and 2 map to these two entries.
    /// </summary>
    static public string[] MoneySpriteNames = new string[] { "Shop_dollar4", "Shop_diamond4" };
    static public string[] TechnologyPointSpriteNames = new string[] { "Upgrade_Engine", "Upgrade_Wheel", "Upgrade_Brake" };
    /// <summary>
    /// Indexed by carPointType - 1, so valid car point types run from 1 to 8.
    /// </summary>
    static public string[] CarPointSpriteNames = new string[] { "CarPoint01", "CarPoint02", "CarPoint03", "CarPoint04", "CarPoint05"
    ,"CarPoint06","CarPoint07","CarPoint08"};
    public GameObject otherUI;//其他UI界面
    public UIButton btnExit;
    public UIButton btnGoodLuck;

    public TweenScale btnTweenScale;
    public SpecialEffectLuckDrawTurn specialEffectLuckDrawTurn;
    public GameObject[] list_obj;
    public UIDailyReward m_uiDailyReward;

    [HideInInspector]
    public UIControl m_uiControl;
    /// <summary>
    /// Static, so every subscriber is notified on any panel's draw click; registering the same
    /// action twice makes it run twice.
    /// </summary>
    static private System.Action OnLuckDrawClick;

    /// <summary>
    /// Set when a spin starts and cleared only in checkedShow; while it is true, OnClickBack
    /// ignores close requests.
    /// </summary>
    bool isLuckDarwing;


    public override void HelpShowFront()
    {
        NGUITools.SetActive(otherUI, true);
        RefreshDailyGiftUI();
    }

    public override void HelpHideFront()
    {
        NGUITools.SetActive(otherUI, false);
    }

    private void Awake()
    {
        // The panel must sit under a UIControl; UIDailyReward also reaches this field to register
        // its own Esc handler.
        m_uiControl = this.gameObject.GetComponentInParent<UIControl>();
        UIEventListener.Get(btnExit.gameObject).onClick += OnClickBack;
        UIEventListener.Get(btnGoodLuck.gameObject).onClick += OnClickGoodLuck;
    }


    private void OnEnable()
    {
        m_uiControl.RegisterOnEscListener(OnClickEsc);

        //每日奖励是否结束
        if (DailyGiftManage.IsOpenAllDailyGift() || !DailyGiftManage.GetDailyGiftEnableState())
        {
            btnGoodLuck.isEnabled = false;
            btnGoodLuck.normalSprite = "5_btn_3";
        }
        else
        {
            btnTweenScale.enabled = true;
            btnGoodLuck.isEnabled = true;
            btnGoodLuck.normalSprite = "5_btn_1_24x56";
        }
    }

    private void OnDisable()
    {
        m_uiControl.UnRegisterOnEscListener(OnClickEsc);
    }

    void OnClickEsc()
    {
        OnClickBack(null);
    }
    void OnClickBack(GameObject button)
    {
        // Closing is refused mid-spin so the reward popup shown by checkedShow is not lost.
        if (!isLuckDarwing)
        {
            SpecialEffectControl.SetActive(this.gameObject, false);

            // Closing the panel also resumes the game.
            Singleton<GameControl>.Instance.setResume();
        }
    }
    void OnClickGoodLuck(GameObject button)
    {
        //幸运大转盘
        if(DailyGiftManage.GetDailyGiftEnableState())
        {
            // The result index is chosen here, before the animation runs, and passed to the wheel
            // ahead of startLuckDraw.
            int iTemp = DailyGiftManage.GetTheTimeDailyGift();
            specialEffectLuckDrawTurn.setEndOptionIndex(iTemp);
            specialEffectLuckDrawTurn.startLuckDraw();

            // Uses up today's draw, so later OnEnable or RefreshDailyGiftUI calls see the disabled
            // state and a second click does nothing.
            DailyGiftManage.DisableDailyGiftState();

            btnTweenScale.enabled = false;
            // The pulse tween is stopped mid-animation, so the scale is reset to avoid leaving the
            // button enlarged.
            btnTweenScale.transform.localScale = Vector3.one;
            btnGoodLuck.isEnabled = false;
            btnGoodLuck.normalSprite = "5_btn_3";
            isLuckDarwing = true;

            // External listeners run after the button state has been updated.
            if (OnLuckDrawClick != null) OnLuckDrawClick();
        }

    }

    /// <summary>
    /// 刷新每日奖励按钮
    /// </summary>
    private void RefreshDailyGiftUI()
    {
        // Refreshes the wheel first, then sets the button pulse with the same rule OnEnable uses
        // for the button's enabled state.
        specialEffectLuckDrawTurn.Refresh();
        //每日奖励是否结束
        if (DailyGiftManage.IsOpenAllDailyGift() || !DailyGiftManage.GetDailyGiftEnableState())
        {
            btnTweenScale.enabled = false;
            btnTweenScale.transform.localScale = Vector3.one;
        }
        else
        {
            btnTweenScale.enabled = true;
        }
    }

    public void checkedShow(int index)
    {
        // Clearing the flag before showing the reward lets the back button close the panel again.
        isLuckDarwing = false;
        // The index is passed to DailyGiftManage.MyToDay_DailyGifts to get the gift struct that
        // the reward popup displays.
        m_uiDailyReward.setRewardInfo(DailyGiftManage.MyToDay_DailyGifts(index));
        SpecialEffectControl.SetActive(m_uiDailyReward.gameObject);
    }

    public static void RegisterOnLuckDrawClickAction(System.Action action)
    {
        OnLuckDrawClick += action;
    }

    public static void UnRegisterOnLuckDrawClickAction(System.Action action)
    {
        OnLuckDrawClick -= action;
    }

}
