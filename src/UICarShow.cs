/*
 * Car-select panel. Back, Start and Paint only record currentButtonType and begin hiding the
 * panel; HelpHideBack then opens the main, map-choice or paint panel by that value. Purchases and
 * upgrades act on the car id from GameData.GetPlayerCarID. While enabled, the panel reruns
 * UpdateCarShow on every money or car-point change, refreshing data, upgrades, lock, button
 * states, the shown car and the camera.
 */
using UnityEngine;

/// <summary>
/// 选车界面：车辆列表、购买（金币/钻石或车型积分）、升级（动力/操控/刹车）、
/// 喷漆（UILookCar）和开始（选择地图UIChangeMap）
/// </summary>
public class UICarShow : UISpecialEffectUser
{
    private enum UICarShowButtonType
    {
        Back = 1,       //返回主界面
        Start = 2,      //选择地图
        Paint = 3,      //喷漆
    }
    /// <summary>
    /// This value is read in HelpHideBack, so each button sets it before hiding the panel; Esc goes
    /// through OnClickBack and sets it to Back.
    /// </summary>
    private UICarShowButtonType currentButtonType = UICarShowButtonType.Back;

    public UIButton btnBack;
    public UIButton btnStart;
    public UIButton btnPaint;
    public UIButton btnPurchaseGold;        //金币（钻石）购买
    public UIButton btnPurchaseCarPoint;    //车型积分购买
    public UIButton btnCar_02;              //车辆列表中的2号车按钮

    public CarDataShow m_carDataShow;
    public CarUpgradeDataShow m_carUpgradeDataShow;
    public CarLockShow m_carLockShow;
    public ScrollViewShowCar m_scrollViewShowCar;
    public UIGetNewCar m_uiGetNewCar;

    private UIControl m_uiControl;
    private CamUICar m_camUICar;

    void Awake()
    {
        m_uiControl = gameObject.GetComponentInParent<UIControl>();
        // Needs an object tagged as the main camera and carrying CamUICar when the panel wakes.
        m_camUICar = GameObject.FindGameObjectWithTag(TagManage.MainCamera).GetComponent<CamUICar>();

        UIEventListener.Get(btnBack.gameObject).onClick += OnClickBack;
        UIEventListener.Get(btnStart.gameObject).onClick += OnClickStart;
        UIEventListener.Get(btnPaint.gameObject).onClick += OnClickPaint;
        UIEventListener.Get(btnPurchaseGold.gameObject).onClick += OnClickPurchaseGold;
        UIEventListener.Get(btnPurchaseCarPoint.gameObject).onClick += OnClickPurchaseCarPoint;
        UIEventListener.Get(m_carUpgradeDataShow.btnPower.gameObject).onClick += OnClickPower;
        UIEventListener.Get(m_carUpgradeDataShow.btnControl.gameObject).onClick += OnClickControl;
        UIEventListener.Get(m_carUpgradeDataShow.btnBrake.gameObject).onClick += OnClickBrake;
    }

    void OnEnable()
    {
        m_uiControl.RegisterOnEscListener(OnClickEsc);
        // These listeners are registered only while the panel is enabled, so a hidden panel skips
        // refreshes; OnDisable removes the same listeners.
        PlayerPossessData.RegisterOnMoneyChangeListener(UpdateCarShow);
        PlayerPossessData.RegisterOnCarPointChangeListener(UpdateCarShow);
    }

    void OnDisable()
    {
        m_uiControl.UnRegisterOnEscListener(OnClickEsc);
        PlayerPossessData.UnRegisterOnMoneyChangeListener(UpdateCarShow);
        PlayerPossessData.UnRegisterOnCarPointChangeListener(UpdateCarShow);
    }

    void OnClickEsc()
    {
        OnClickBack(null);
    }

    void OnClickBack(GameObject button)
    {
        currentButtonType = UICarShowButtonType.Back;
        SpecialEffectControl.SetActive(gameObject, false);
    }

    void OnClickStart(GameObject button)
    {
        currentButtonType = UICarShowButtonType.Start;
        SpecialEffectControl.SetActive(gameObject, false);
    }

    void OnClickPaint(GameObject button)
    {
        currentButtonType = UICarShowButtonType.Paint;
        SpecialEffectControl.SetActive(gameObject, false);
    }

    void OnClickPurchaseGold(GameObject button)
    {
        // A failed purchase shows nothing; a successful one opens the new-car popup for the
        // current id.
        if (PlayerCarManage.PurchaseCarWithMoney(GameData.GetPlayerCarID()))
        {
            ShowNewCar();
        }
    }

    void OnClickPurchaseCarPoint(GameObject button)
    {
        if (PlayerCarManage.PurchaseCarWithCarPoint(GameData.GetPlayerCarID()))
        {
            ShowNewCar();
        }
    }

    void OnClickPower(GameObject button)
    {
        UpgradeCar(TechnologyPointType.Power);
    }

    void OnClickControl(GameObject button)
    {
        UpgradeCar(TechnologyPointType.Control);
    }

    void OnClickBrake(GameObject button)
    {
        UpgradeCar(TechnologyPointType.Brake);
    }

    void UpgradeCar(TechnologyPointType technologyPointType)
    {
        if (PlayerCarManage.UpgradeCar(technologyPointType, GameData.GetPlayerCarID()))
        {
            // The arrow effect plays only when the upgrade succeeds.
            m_carUpgradeDataShow.showArrowMove(technologyPointType);
        }
    }

    /// <summary>
    /// 购买成功：弹出获得新车 (扣款时界面已刷新)
    /// </summary>
    void ShowNewCar()
    {
        m_uiGetNewCar.setRewardInfo(GameData.GetPlayerCarID());
        SpecialEffectControl.SetActive(m_uiGetNewCar.gameObject, true);
    }

    /// <summary>
    /// 刷新当前选择的车：数据、升级、锁、展示车和摄像机。未拥有的车不能喷漆和开始
    /// </summary>
    public void UpdateCarShow()
    {
        int playerCarID = GameData.GetPlayerCarID();
        m_carDataShow.SetInfo(playerCarID);
        m_carUpgradeDataShow.setInfo(playerCarID);
        m_carLockShow.SetInfo();

        // A purchaseState of 0 in the user-car table means the car is not owned.
        bool isPurchase = WelveVo.Table_UserCar.QueryRow(playerCarID).purchaseState != 0;
        btnStart.isEnabled = isPurchase;
        btnPaint.isEnabled = isPurchase;

        // The displayed car and the camera are reset on every refresh, including refreshes caused
        // by money changes.
        Singleton<ShowCarControl>.Instance.ShowCurrentPlayerCar();
        m_camUICar.EnterCarShowUI();
    }

    /// <summary>
    /// Selects the player's car in the list at index id - 1, so car 1 is item 0.
    /// </summary>
    public override void HelpShowFront()
    {
        base.HelpShowFront();
        //列表中选中玩家的车 (setItemInfo 刷新选车界面)
        m_scrollViewShowCar.setCurrentItem(GameData.GetPlayerCarID() - 1);
    }

    public override void HelpHideBack()
    {
        base.HelpHideBack();
        switch (currentButtonType)
        {
            case UICarShowButtonType.Back:
                // Back reopens the main panel, which needs UIMain.instance to exist in this scene.
                SpecialEffectControl.SetActive(UIMain.instance.gameObject, true);
                break;
            case UICarShowButtonType.Start:
                SpecialEffectControl.SetActive(m_uiControl.uiChangeMap.gameObject, true);
                break;
            case UICarShowButtonType.Paint:
                SpecialEffectControl.SetActive(m_uiControl.uiLookCar.gameObject, true);
                break;
        }
    }
}
