/*
 * Plays the box-opening screen. On enable it colours the box by treasureBoxGrade and, 0.2 s later,
 * builds one gift item per entry from TreasureBoxOpenManage. The Pop coroutine starts the items'
 * pop effects one at a time, and FinishPop moves each finished item into the grid while scrolling
 * the view along. After the last item, FinishPop springs the view back and checks car point
 * exchanges, then shows the continue button or fires OnFinishPop. A screen tap sets isStop so the
 * remaining gifts are flushed, and on disable every created item is removed and destroyed.
 */
using UnityEngine;
using System.Collections;

public class UITreasureBoxOpen : MonoBehaviour {
    public static System.Action OnFinishPop;

    /// <summary>
    /// Set by the caller before the screen is created: the free tab copies the opened box's grade,
    /// and the pay tab sets NULL.
    /// </summary>
    public static TreasureBoxGrade treasureBoxGrade = TreasureBoxGrade.NULL;

    public UIButton btnContinue;
    public UIButton btnScreen;
    public SpecialEffectFloat treasureEffectFloat;
    public UIGrid m_uiGrid;

    public UIScrollView myScrollView;
    public UIScrollBar myScrollBar;
    UIPanel myScrollViewPanel;

    public TreasureBoxGiftSingle PrefabsTreasureBoxGift;
    TreasureBoxGiftSingle[] list_treasureBoxGifts;

    public UISprite textureTreasure;

    public UITexture textureTreasureFloor;

    /// <summary>
    /// Indexed by the grade value itself, clamped to 0..3, whereas UITreasureBoxFree uses grade
    /// minus one; a grade value of 2 picks Color(2, 86, 252) and Box_silver in both classes.
    /// </summary>
    public static Color[] textureTreasureBoxFloor = {
        new Color(255, 255, 0,255) / 255,
        new Color(0, 255, 12, 255) / 255,
        new Color(2, 86, 252, 255) / 255,
        new Color(176, 19, 19, 255) / 255,       
    };

    public static string[] strTextureSpriteNames = {
        "Box_gold",
        "Box_green",
        "Box_silver",
        "Box_purple",
        
    };

    public static string[] MoneySpriteNames={
        "Shop_dollar4",
        "Shop_diamond4",       
    };

    public static string[] TechnologyPointSpriteNames={
        "Upgrade_Engine",
        "Upgrade_Wheel",
        "Upgrade_Brake"
    };

    public static string[] CarPointSpriteNames={
        "CarPoint01",
        "CarPoint02",
        "CarPoint03",
        "CarPoint04",
        "CarPoint05",
        "CarPoint06",
        "CarPoint07",
        "CarPoint08"
    };

    UIControl m_uiControl;

    void Awake() {
        m_uiControl = gameObject.GetComponentInParent<UIControl>();

        myScrollViewPanel = myScrollView.transform.GetComponent<UIPanel>();

        var btnContinueListener = UIEventListener.Get(btnContinue.gameObject);
        btnContinueListener.onClick += OnClickContinue;

        var btnScreenListener = UIEventListener.Get(btnScreen.gameObject);
        btnScreenListener.onClick += OnClickScreen;
    }

    /// <summary>
    /// Set by a screen tap; Pop then stops waiting between gifts.
    /// </summary>
    bool isStop;

    void OnEnable() {
        NGUITools.SetActive(btnContinue.gameObject, false);
        isStop = false;
        myScrollBar.value = 0;
        myScrollView.ResetPosition();

        treasureEffectFloat.enabled = true;

        int g = Mathf.Clamp((int)treasureBoxGrade, 0, 3);
        textureTreasureFloor.color = textureTreasureBoxFloor[g];

        textureTreasure.spriteName = strTextureSpriteNames[g]; 

        // The delayed call is made by method name through Invoke, so renaming setTreasureBoxGift
        // breaks it.
        Invoke("setTreasureBoxGift", 0.2f);

        m_uiControl.RegisterOnEscListener(OnClickEsc);
    }

    void OnDisable() {
        // Destroys every item made by setTreasureBoxGift, so the next opening starts with an empty
        // grid.
        int count = list_treasureBoxGifts.Length;
        for (int i = 0; i < count; i++) {
            m_uiGrid.RemoveChild(list_treasureBoxGifts[i].transform);
            Destroy(list_treasureBoxGifts[i].gameObject);
        }

        m_uiControl.UnRegisterOnEscListener(OnClickEsc);
    }

    /// <summary>
    /// Registered for Esc while enabled, but it does nothing.
    /// </summary>
    void OnClickEsc(){
    }

    void OnClickContinue(GameObject button) {
        SpecialEffectControl.SetActive(gameObject, false, false);
    }

    void OnClickScreen(GameObject button) {
        StopPop();
    }

    void setTreasureBoxGift() {
        System.Collections.Generic.List<TreasureBoxGiftStruct> list_tbgs = TreasureBoxOpenManage.GetListTreasureBoxGifts();

        int count = list_tbgs.Count;

        // Items are parented to this object first and join the grid only in FinishPop; their index
        // order matches list_tbgs, which DetectExchangeDiamond relies on.
        list_treasureBoxGifts = new TreasureBoxGiftSingle[count];

        for (int i = 0; i < count; i++) {
            list_treasureBoxGifts[i] = Instantiate(PrefabsTreasureBoxGift) as TreasureBoxGiftSingle;
            list_treasureBoxGifts[i].transform.SetParent(transform);
            list_treasureBoxGifts[i].transform.position = Vector3.zero;
            list_treasureBoxGifts[i].transform.localScale = Vector3.one;

            list_treasureBoxGifts[i].SetInfo(list_tbgs[i]);

            list_treasureBoxGifts[i].GetComponent<UIDragScrollView>().scrollView = myScrollView;
        }

        StartPop();
    }

    void StartPop() {
        StartCoroutine(Pop());
    }

    void StopPop() {
        isStop = true;
        int count = list_treasureBoxGifts.Length;
        for (int i = 0; i < count; i++) {
            list_treasureBoxGifts[i].GetComponent<SpecialEffectPop>().stopPop();
        }
    }

    /// <summary>
    /// From the third item on, each arrival moves the scroll view's spring target one cell width
    /// further left.
    /// </summary>
    void FinishPop(GameObject gameObject) {
        gameObject.SetActive(false);
        m_uiGrid.AddChild(gameObject.transform);
        gameObject.SetActive(true);

        if (m_uiGrid.transform.childCount > 2) {
            Vector3 originVector = Vector3.zero;
            originVector.x = -m_uiGrid.cellWidth;
            originVector.y = 0;

            Vector3 targetVector = myScrollView.transform.localPosition + originVector;

            SpringPanel.Begin(myScrollViewPanel.gameObject, targetVector, 13f);
        }

        // Once the grid holds as many children as items were created, the finish step runs. If
        // OnFinishPop has listeners, they fire after 1.5 s together with the continue button;
        // otherwise the button shows at once.
        if (m_uiGrid.transform.childCount == list_treasureBoxGifts.Length) {
            Vector3 originVector = myScrollView.transform.localPosition;
            originVector.x = 0;

            SpringPanel.Begin(myScrollViewPanel.gameObject, originVector, 1f);

            myScrollView.UpdateScrollbars();

            treasureEffectFloat.enabled = false;

            DetectExchangeDiamond();

            if (null != OnFinishPop) {
                Invoke("StartOnFinishPop", 1.5f);
            } else {
                NGUITools.SetActive(btnContinue.gameObject, true);
            }
        }
    }

    /// <summary>
    /// Every 0.4 s (1 / 2.5), or at once after a tap, the next gift starts popping with FinishPop
    /// as its callback. Gifts whose SpecialEffectPop already reports IsStop go straight to
    /// FinishPop and the inner loop moves on, so several can finish in one frame. WaitForSeconds(0)
    /// yields once per frame.
    /// </summary>
    IEnumerator Pop() {
        int count = 0;
        float time = 0f;
        float intervalTime = 1.0f / 2.5f;
        while (count < list_treasureBoxGifts.Length) {
            time += Time.deltaTime;
            if (time > intervalTime || isStop) {
                while (count < list_treasureBoxGifts.Length) {
                    count++;
                    if (!list_treasureBoxGifts[count - 1].GetComponent<SpecialEffectPop>().IsStop()) {
                        list_treasureBoxGifts[count - 1].GetComponent<SpecialEffectPop>().startPop(FinishPop);
                        break;
                    }
                    FinishPop(list_treasureBoxGifts[count - 1].gameObject);
                }
                time = 0;
            }
            yield return new WaitForSeconds(0.0f);
        }
    }

    /// <summary>
    /// For each car type 1..CarTypeCount, every car point gift of that type starts a rolling count
    /// of the exchange price when CarPointExchangeDiamond(i) is true. Because of &amp;&amp;, that
    /// call is made only for matching gifts.
    /// </summary>
    void DetectExchangeDiamond() {
        for (int i = 1; i <= PlayerPossessData.CarTypeCount; i++) {
            System.Collections.Generic.List<TreasureBoxGiftStruct> list_tbgs = TreasureBoxOpenManage.GetListTreasureBoxGifts();
            int count = list_tbgs.Count;
            for (int j = 0; j < count; j++) {
                if (list_tbgs[j].giftType == GiftType.CarPoint && list_tbgs[j].carType == i && PlayerPossessData.CarPointExchangeDiamond(i)) {
                    SpecialEffectRollingOver_CarPoint re = list_treasureBoxGifts[j].GetComponent<SpecialEffectRollingOver_CarPoint>();
                    if (null != re) {
                        re.number = PlayerPossessData.GetCarPointExchangePrice(i);
                        re.StartRollingOver();
                    }
                }
            }
        }
    }

    private void StartOnFinishPop() {
        NGUITools.SetActive(btnContinue.gameObject, true);
        if (null != OnFinishPop) {
            OnFinishPop();
        }
    }

    /// <summary>
    /// Listeners are static and stay registered across instances until removed; while any exist,
    /// the continue button waits 1.5 s.
    /// </summary>
    public static void RegisterOnFinishPopListener(System.Action listener) {
        OnFinishPop += listener;
    }

    public static void UnRegisterOnFinishPopListener(System.Action listener) {
        OnFinishPop -= listener;
    }
}
