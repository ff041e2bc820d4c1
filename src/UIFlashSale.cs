/*
 * Shows a limited-time offer panel with three variants. Only the variant matching
 * FlashSaleManage's current index is shown, and the panel closes itself when that index is not 1,
 * 2 or 3. Each buy button fires UIMainFlashSale.OnLTO_BuyAction and then asks FlashSaleManage to
 * buy its own offer number. While enabled, the panel redraws on FlashSaleManage's refresh events.
 * Once hidden, it shows the popover UIControl had stored.
 */
using UnityEngine;

public class UIFlashSale : UISpecialEffectUser
{

    public GameObject firstFlashSale;
    public GameObject secondFlashSale;
    public GameObject thirdFlashSale;

    public UIButton btnFirst;
    public UIButton btnSecond;
    public UIButton btnThird;
    public UIButton btnExit;

    public UIControl m_uiControl;

    private void Awake()
    {
        // This can stay null when there is no UIControl parent; OnEnable and OnDisable check for
        // that before using it.
        m_uiControl = this.gameObject.GetComponentInParent<UIControl>();
        UIEventListener.Get(btnFirst.gameObject).onClick += OnClickFirst;
        UIEventListener.Get(btnSecond.gameObject).onClick += OnClickSecond;
        UIEventListener.Get(btnThird.gameObject).onClick += OnClickThird;
        UIEventListener.Get(btnExit.gameObject).onClick += OnClickExit;
    }
    void OnClickExit(GameObject button)
    {
        SpecialEffectControl.SetActive(this.gameObject, false);
    }

    void OnClickFirst(GameObject button)
    {
        // The buy hook fires before the purchase request; each button passes its fixed offer
        // number from 1 to 3.
        if (UIMainFlashSale.OnLTO_BuyAction != null)
        {
            UIMainFlashSale.OnLTO_BuyAction();
        }
        FlashSaleManage.PurchaseFlashSale(1);
    }

    void OnClickSecond(GameObject button)
    {
        if (UIMainFlashSale.OnLTO_BuyAction != null)
        {
            UIMainFlashSale.OnLTO_BuyAction();
        }
        FlashSaleManage.PurchaseFlashSale(2);
    }
    void OnClickThird(GameObject button)
    {
        if (UIMainFlashSale.OnLTO_BuyAction != null)
        {
            UIMainFlashSale.OnLTO_BuyAction();
        }
        FlashSaleManage.PurchaseFlashSale(3);
    }

    void SetInfo()
    {
        // All three variants are hidden first, so at most one is visible afterwards.
        NGUITools.SetActive(firstFlashSale, false);
        NGUITools.SetActive(secondFlashSale, false);
        NGUITools.SetActive(thirdFlashSale, false);
        if (FlashSaleManage.GetCurrentFlashSaleIndex() == 1)
        {
            NGUITools.SetActive(firstFlashSale, true);
        }
        else if (FlashSaleManage.GetCurrentFlashSaleIndex() == 2)
        {
            NGUITools.SetActive(secondFlashSale, true);
        }
        else if (FlashSaleManage.GetCurrentFlashSaleIndex() == 3)
        {
            NGUITools.SetActive(thirdFlashSale, true);
        }
        else
        {
            // With no active offer index, the panel closes itself.
            OnClickEsc();
        }
 
    }

    void OnEnable()
    {
        if (m_uiControl)
        {
            m_uiControl.RegisterOnEscListener(OnClickEsc);
        }
        // Listening only while enabled lets an open panel switch or close when the current offer
        // changes.
        FlashSaleManage.RegisterOnRefreshFlashSaleListener(RefreshFlashSale);
        // The show hook fires on every enable of the panel.
        if (UIMainFlashSale.OnLTO_ShowAction != null)
        {
            UIMainFlashSale.OnLTO_ShowAction();
        }
        
    }

    void OnDisable()
    {
        if (m_uiControl)
        {
            m_uiControl.UnRegisterOnEscListener(OnClickEsc);
        }
        FlashSaleManage.UnRegisterOnRefreshFlashSaleListener(RefreshFlashSale);
    }

    void OnClickEsc()
    {
        SpecialEffectControl.SetActive(this.gameObject,false);
    }

    void RefreshFlashSale()
    {
        SetInfo();
    }

    public override void HelpShowFront()
    {
        SetInfo();
    }

    public override void HelpHideBack()
    {         
        // After this panel is hidden, the popover UIControl stored is popped and shown through
        // SpecialEffectControl.
        SpecialEffectControl.SetActive(m_uiControl.PopStoragePopover());
    }
}
