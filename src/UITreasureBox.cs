/*
 * Runs the treasure box window, which has a Free tab and a Pay tab, each backed by its own child
 * panel, plus a close button. The selected tab is kept in the static uiTreasureBoxType, so it
 * survives closing. HelpShowFront re-applies it each time the window is shown, after the free
 * panel refreshes its box info. While the window is enabled, Esc takes the same close path as the
 * exit button. The child panels call NotEnoughDiamond and m_uiControl to open the shop or the
 * box-opening screen.
 */
using UnityEngine;

public class UITreasureBox : UISpecialEffectUser {
    public enum UITreasureBoxType {
        Free = 1,//免费
        Pay,//付费
    };
    /// <summary>
    /// Static, so the last tab picked is shared by every instance and kept between showings; it
    /// starts on Free.
    /// </summary>
    public static UITreasureBoxType uiTreasureBoxType=UITreasureBoxType.Free;

    public GameObject otherObject;//当前页面关闭后、需要打开的其他页面
    public UIButton btnExit;//关闭按钮

    public UIButton btnFree;//免费按钮
    public UIButton btnPay;//付费按钮

    public UITreasureBoxFree m_uiTreasureBoxFree;
    public UITreasureBoxPay m_uiTreasureBoxPay;

    [HideInInspector]
    public UIControl m_uiControl;

    void Awake() {
        // Fetched here because OnEnable, which Unity runs after Awake, registers with it; the
        // child panels also reach UIControl through this field.
        m_uiControl = gameObject.GetComponentInParent<UIControl>();

        //btnClose点击事件
        var btnCloseListener = UIEventListener.Get(btnExit.gameObject);
        btnCloseListener.onClick += OnClickExit;

        //btnFree点击事件
        var btnFreeListener = UIEventListener.Get(btnFree.gameObject);
        btnFreeListener.onClick += OnClickFree;

        //btnPay点击事件
        var btnPayListener = UIEventListener.Get(btnPay.gameObject);
        btnPayListener.onClick += OnClickPay;
    }

    /// <summary>
    /// Hides the window but leaves uiTreasureBoxType as it is, then resumes the game only when a
    /// GameControl singleton exists; Esc arrives here with a null button.
    /// </summary>
    void OnClickExit(GameObject button) {
        //关闭当前页面
        SpecialEffectControl.SetActive(gameObject,false,false);

        //恢复
        if (null != Singleton<GameControl>.Instance) {
            Singleton<GameControl>.Instance.setResume();
        }
    }

    void OnClickFree(GameObject button) {
        // Does nothing when Free is already selected; otherwise it shows the free panel, hides the
        // pay one and gives Free the 15_an3 sprite and Pay the 15_an2 sprite, the reverse of
        // OnClickPay.
        if (uiTreasureBoxType != UITreasureBoxType.Free) {
            SpecialEffectControl.SetActive(m_uiTreasureBoxFree.gameObject, true,false);
            SpecialEffectControl.SetActive(m_uiTreasureBoxPay.gameObject, false, false);

            uiTreasureBoxType = UITreasureBoxType.Free;
            btnFree.normalSprite = "15_an3_32x64";
            btnPay.normalSprite = "15_an2_32x64";
        }
    }

    void OnClickPay(GameObject button) {
        if (uiTreasureBoxType != UITreasureBoxType.Pay) {
            SpecialEffectControl.SetActive(m_uiTreasureBoxFree.gameObject, false,false);
            SpecialEffectControl.SetActive(m_uiTreasureBoxPay.gameObject, true,false);

            uiTreasureBoxType = UITreasureBoxType.Pay;
            btnFree.normalSprite = "15_an2_32x64";
            btnPay.normalSprite = "15_an3_32x64";
        }
    }

    void OnEnable() {
        m_uiControl.RegisterOnEscListener(OnClickEsc);
    }

    void OnDisable() {
        m_uiControl.UnRegisterOnEscListener(OnClickEsc);
    }

    void OnClickEsc() {
        OnClickExit(null);
    }

    /// <summary>
    /// The shop's money type is set to diamonds before createShop runs, and this window is handed
    /// to PushStoragePopover before the shop is created.
    /// </summary>
    public void NotEnoughDiamond() {
        Debug.Log(" NotEnoughDiamond ");
        SpecialEffectControl.SetActive(gameObject, false, false);

        UIShop.moneyType = MoneyType.Diamond;
        m_uiControl.PushStoragePopover(gameObject);
        m_uiControl.createShop();
    }

    public override void HelpHideFront() {
        if (otherObject) {
            otherObject.SetActive(false);
        }
    }

    public override void HelpShowFront() {
        if (otherObject) {
            otherObject.SetActive(true);
        }

        // Runs on every showing, before the panels are toggled, so the free panel's box state is
        // current whichever tab ends up visible.
        m_uiTreasureBoxFree.SetInitInfo();

        if (uiTreasureBoxType == UITreasureBoxType.Free) {
            SpecialEffectControl.SetActive(m_uiTreasureBoxFree.gameObject, true, false);
            SpecialEffectControl.SetActive(m_uiTreasureBoxPay.gameObject, false, false);
            btnFree.normalSprite = "15_an3_32x64";
            btnPay.normalSprite = "15_an2_32x64";
        } else if (uiTreasureBoxType == UITreasureBoxType.Pay) {
            SpecialEffectControl.SetActive(m_uiTreasureBoxFree.gameObject, false, false);
            SpecialEffectControl.SetActive(m_uiTreasureBoxPay.gameObject, true, false);
            btnFree.normalSprite = "15_an2_32x64";
            btnPay.normalSprite = "15_an3_32x64";
        }
    }

    public override void HelpShowBack() {

    }
}
