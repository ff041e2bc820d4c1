/*
 * Root of a scene's UI. It keeps references to the popups, each shown by a createX call through
 * SpecialEffectControl. It also keeps an Esc listener list, of which only the most recently
 * registered entry runs, and a stack of popovers hidden by newer ones so they can be reopened
 * later. In the main scene, Start shows the main panel, or hides it at once to reach car select
 * when uiControlLoadType asks for CarShow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// UI根节点（主场景和驾驶场景）：返回键监听栈、被新弹窗暂存的弹窗栈、各弹窗的打开。
/// 各弹窗是本节点下的子物体，开始时隐藏，由createX通过SpecialEffectControl显示
/// </summary>
public class UIControl : Singleton<UIControl>
{
    public enum UIControlLoadType
    {
        Main = 1,       //进入主场景时打开主界面
        CarShow = 2,    //进入主场景时直接打开选车界面
    }
    /// <summary>
    /// 下一次进入主场景时打开的界面，使用一次后恢复为Main
    /// </summary>
    public static UIControlLoadType uiControlLoadType = UIControlLoadType.Main;

    [Header("Main")]
    public UIExit uiExit;
    public UICarShow uiCarShow;
    public UILookCar uiLookCar;
    public UIColorUnlock uiColorUnlock;
    public UIChangeMap uiChangeMap;
    public UIShop uiShop;
    public UIFlashSale uiFlashSale;

    [Header("Play")]
    public UIPause uiPause;
    public UIMap uiMap;
    public GameObject uiTreasureBox;
    public UITreasureBoxOpen uiTreasureBoxOpen;
    public UIDailyGift uiDailyGift;
    public UIRating uiRating;
    public UISmallGameStart uiSmallGameStart;
    public UISmallGameDecision uiSmallGameDecision;

    //返回键监听，只调用最后注册的一个
    private List<Action> list_OnEscListeners = new List<Action>();
    //被新弹窗暂时隐藏、关闭新弹窗后需要重新打开的弹窗
    private Stack<GameObject> stack_StoragePopovers = new Stack<GameObject>();

    /// <summary>
    /// SceneType is set only when a UIMain child exists; other scenes leave it as it was.
    /// </summary>
    protected override void InitOnAwake()
    {
        //主场景（有主界面）：车漆使用车库的环境贴图（CarColorSetting）
        if (null != GetComponentInChildren<UIMain>())
            GlobalData.SceneType = SceneType.Main;
    }

    void Start()
    {
        //主场景：显示主界面，或从驾驶场景返回时直接进入选车界面（经主界面的隐藏流程）
        if (null != UIMain.instance)
        {
            if (uiControlLoadType == UIControlLoadType.CarShow)
            {
                // The static field outlives scene loads, so it is reset before use and the next
                // entry defaults to Main.
                uiControlLoadType = UIControlLoadType.Main;
                Singleton<ShowCarControl>.Instance.ShowCurrentPlayerCar();
                SpecialEffectControl.SetActive(UIMain.instance.gameObject, false);
            }
            else
            {
                SpecialEffectControl.SetActive(UIMain.instance.gameObject, true);
            }
        }
    }

    void Update()
    {
        // Only the frame of the key press counts, and with no listeners Esc does nothing.
        if (Input.GetKeyDown(KeyCode.Escape) && list_OnEscListeners.Count > 0)
        {
            // Panels register in OnEnable, so the panel enabled last gets Esc.
            list_OnEscListeners[list_OnEscListeners.Count - 1]();
        }
    }

    public void RegisterOnEscListener(Action listener)
    {
        list_OnEscListeners.Add(listener);
    }

    public void UnRegisterOnEscListener(Action listener)
    {
        // Delegates compare by target and method, so the method-group delegate built in OnDisable
        // matches the one added in OnEnable; LastIndexOf removes only the latest copy if the same
        // listener was registered twice.
        int index = list_OnEscListeners.LastIndexOf(listener);
        if (index >= 0)
            list_OnEscListeners.RemoveAt(index);
    }

    public void PushStoragePopover(GameObject popover)
    {
        // The last popover pushed is the first popped, so popovers reopen in reverse order of
        // being stored.
        stack_StoragePopovers.Push(popover);
    }

    /// <summary>
    /// 没有暂存的弹窗时返回null
    /// </summary>
    public GameObject PopStoragePopover()
    {
        if (stack_StoragePopovers.Count == 0)
            return null;
        return stack_StoragePopovers.Pop();
    }

    public void createExit()
    {
        SpecialEffectControl.SetActive(uiExit.gameObject, true);
    }

    public void createCarShow()
    {
        SpecialEffectControl.SetActive(uiCarShow.gameObject, true);
    }

    public void createColorUnlock()
    {
        SpecialEffectControl.SetActive(uiColorUnlock.gameObject, true);
    }

    public void createShop()
    {
        SpecialEffectControl.SetActive(uiShop.gameObject, true);
    }

    public void createFlashSale()
    {
        SpecialEffectControl.SetActive(uiFlashSale.gameObject, true);
    }

    public void createPause()
    {
        SpecialEffectControl.SetActive(uiPause.gameObject, true);
    }

    public void createMap()
    {
        SpecialEffectControl.SetActive(uiMap.gameObject, true);
    }

    public void createTreasureBox()
    {
        // uiTreasureBox is a plain GameObject, so it is passed without .gameObject.
        SpecialEffectControl.SetActive(uiTreasureBox, true);
    }

    public void createTreasureBoxOpen()
    {
        SpecialEffectControl.SetActive(uiTreasureBoxOpen.gameObject, true);
    }

    public void createDailyGift()
    {
        SpecialEffectControl.SetActive(uiDailyGift.gameObject, true);
    }

    public void createSmallGameStart()
    {
        SpecialEffectControl.SetActive(uiSmallGameStart.gameObject, true);
    }

    public void createSmallGameDecision()
    {
        SpecialEffectControl.SetActive(uiSmallGameDecision.gameObject, true);
    }
}
