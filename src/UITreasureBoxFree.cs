/*
 * Drives the free tab: it shows the current treasure box and counts down until the box can be
 * opened. From here the player can open the box, spend diamonds to cut the wait, or make a stored
 * box the current one. The box state lives in TreasureBoxManage. SetInitInfo turns that state into
 * which widgets are visible, and the click handlers, LateUpdate and UITreasureBox call it after a
 * change. While the tutorial is active, the countdown and the diamond price read the tutorial's
 * remaining time instead of the normal one.
 */
using UnityEngine;
using System;

public class UITreasureBoxFree : MonoBehaviour {
    /// <summary>
    /// Diamonds charged per started hour of waiting; the purchase and the price label both use it.
    /// </summary>
    public static int timePriceOfHour = 12;

    public GameObject treasureNoNull;
    public GameObject treasureNull;

    public UIButton btnOpen;
    public UIButton btnUseDiamond;

    public UITreasureBoxFreeMovieAds m_uiTreasureBoxFreeMovieAds;

    public UILabel lab_OpenBoxTime;
    public UILabel lab_TapToOpen;
    public UILabel lab_DiamondConsume;

    public SpecialEffectFloat treasureEffectFloat;

    public UITexture textureTreasureFloor;

    /// <summary>
    /// Indexed by grade minus one, clamped to 0..2 in SetInitInfo, so only the first three colours
    /// are reached from this class.
    /// </summary>
    public static Color[] textureTreasureBoxFloor={
        new Color(0, 255, 12,255) / 255,
        new Color(2, 86, 252, 255) / 255,
        new Color(176, 19, 19, 255) / 255,
        new Color(255, 255, 0, 255) / 255
    };

    public static string[] strTextureSpriteNames={
        "Box_green",
        "Box_silver",
        "Box_purple",
    };

    public UIButton firstBtnTreasureBox;

    UITreasureBox m_uiTreasureBox;

    void Awake() {
        m_uiTreasureBox = gameObject.GetComponentInParent<UITreasureBox>();

        var btnOpenListener = UIEventListener.Get(btnOpen.gameObject);
        btnOpenListener.onClick += OnClickOpen;

        var btnUseDiamond = UIEventListener.Get(this.btnUseDiamond.gameObject);
        btnUseDiamond.onClick += OnClickUseDiamond;
    }

    /// <summary>
    /// Only a ready box opens. Its grade is copied to UITreasureBoxOpen before
    /// OpenCurrentTreasureBox runs, so the opening screen gets the grade of the box being opened;
    /// the panel is then refreshed and the opening screen created.
    /// </summary>
    void OnClickOpen(GameObject button) {
        if (TreasureBoxManage.IsCurrentTreasureBoxState) {
            //打开宝箱
            UITreasureBoxOpen.treasureBoxGrade = TreasureBoxManage.currentTreasureBox.grade;

            //处理宝箱信息
            TreasureBoxManage.OpenCurrentTreasureBox();

            //刷新界面
            SetInitInfo();

            m_uiTreasureBox.m_uiControl.createTreasureBoxOpen();
        }
    }

    void OnClickUseDiamond(GameObject button) {
        long remainTime = TutorialManage.GetTutorialOperationState() ? TreasureBoxManage.GetTutorialTreasureBoxRemainTime() : TreasureBoxManage.GetTreasureBoxRemainTime();

        // The price is per started hour: 3600 s gives hour 0 and 12 diamonds, 3601 s gives hour 1
        // and 24. With 0 s left, (0 - 1) / 3600 truncates to 0, so the price is still 12.
        int hour = (int)((remainTime - 1) / 3600);

        int diamondConsume = (hour + 1) * timePriceOfHour;

        // Time is cut by whole hours, which can be more than what remains; with too few diamonds
        // the parent window hides and opens the diamond shop instead.
        if (PlayerPossessData.GetMoneyNum(MoneyType.Diamond) >= diamondConsume) {
            //处理宝箱剩余时间
            TreasureBoxManage.ReduceTreasureBoxTime((hour + 1) * 3600);

            //减去钻石
            PlayerPossessData.ReduceMoneyNum(MoneyType.Diamond, diamondConsume);
        } else {
            m_uiTreasureBox.NotEnoughDiamond();
        }
    }

    /// <summary>
    /// -1 never equals a real remaining time, so the labels are redrawn on the first frame of a
    /// countdown and again after a box became ready.
    /// </summary>
    long lastRemindTime=-1;

    void LateUpdate() {
        if (!TreasureBoxManage.currentTreasureBox.grade.Equals(TreasureBoxGrade.NULL)) {
            if (!TreasureBoxManage.IsCurrentTreasureBoxState) {
                long remindTime = TutorialManage.GetTutorialOperationState() ? TreasureBoxManage.GetTutorialTreasureBoxRemainTime() : TreasureBoxManage.GetTreasureBoxRemainTime();

                // Labels are rewritten only when the seconds value changes; for example, 3725 s
                // shows 01 : 02 : 05 and a price of X 24.
                if (remindTime > 0) {
                    if (lastRemindTime != remindTime) {
                        int hour = (int)(remindTime / 3600);
                        int min = (int)((remindTime - hour * 3600) / 60);
                        int second = (int)(remindTime - hour * 3600 - min * 60);

                        string strTime = string.Format("{0:00} : {1:00} : {2:00}", hour, min, second);

                        lab_OpenBoxTime.text = strTime;

                        int downHour = (int)((remindTime - 1) / 3600);
                        lab_DiamondConsume.text = "X " + Convert.ToString((downHour + 1) * timePriceOfHour);

                        lastRemindTime = remindTime;
                    }
                }
            } else {
                // While the box is ready this branch runs every frame, so SetInitInfo is called on
                // each LateUpdate until the box is opened.
                lastRemindTime = -1;
                lab_OpenBoxTime.text = "Ready";
                SetInitInfo();
            }
        }
    }

    public void SetInitInfo() {
        if (TreasureBoxManage.currentTreasureBox.grade.Equals(TreasureBoxGrade.NULL)) {
            NGUITools.SetActive(treasureNoNull, false);
            NGUITools.SetActive(treasureNull, true);
        } else {
            NGUITools.SetActive(treasureNoNull, true);
            NGUITools.SetActive(treasureNull, false);

            // Grade minus one, clamped to 0..2, picks both the floor colour and the open button
            // sprite; a grade value of 2 gives index 1.
            int g = Mathf.Clamp((int)TreasureBoxManage.currentTreasureBox.grade - 1, 0, 2);
            textureTreasureFloor.color = textureTreasureBoxFloor[g];

            btnOpen.normalSprite = strTextureSpriteNames[g];

            // A ready box shows the tap hint and the float effect and hides the diamond button and
            // the ad panel; a waiting box shows the reverse.
            if (TreasureBoxManage.IsCurrentTreasureBoxState) {
                NGUITools.SetActive(btnUseDiamond.gameObject, false);
                NGUITools.SetActive(m_uiTreasureBoxFreeMovieAds.gameObject, false);
                NGUITools.SetActive(lab_TapToOpen.gameObject, true);
                treasureEffectFloat.enabled = true;
            } else {
                NGUITools.SetActive(btnUseDiamond.gameObject, true);
                NGUITools.SetActive(m_uiTreasureBoxFreeMovieAds.gameObject, true);
                NGUITools.SetActive(lab_TapToOpen.gameObject, false);
                treasureEffectFloat.enabled = false;
            }
        }
    }

    public void OnClickTreasureBox(int currentIndex) {
        // Out-of-range indexes are ignored. A stored box is taken only when there is no current
        // box and the chosen slot holds one.
        if (currentIndex < 0 || currentIndex >= TreasureBoxManage.m_treasureBoxs.Length) {
            return;
        }

        if (TreasureBoxManage.currentTreasureBox.grade.Equals(TreasureBoxGrade.NULL) && !TreasureBoxManage.m_treasureBoxs[currentIndex].grade.Equals(TreasureBoxGrade.NULL)) {
            //首先设置当前宝箱，再是减去自己所拥有的宝箱
            TreasureBoxManage.SetCurrentTreasureBox(TreasureBoxManage.m_treasureBoxs[currentIndex].grade);
            //处理自己的宝箱
            TreasureBoxManage.ReduceMyTreasureBox(currentIndex);

            SetInitInfo();
        }
    }
}
