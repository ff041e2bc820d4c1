/*
 * Achievement panel: each time it comes to front, SetInfo creates any missing AchievementSingle
 * rows, sets every row's state and progress from AchievementManage, sorts the rows and refills the
 * grid in that order. Rows are kept between openings and reused. Esc and the exit button both hide
 * the panel.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 成就界面：按AchievementManage的数据生成每个成就（AchievementSingle），
/// 排序为可领取、未完成、已领取（AchievementUIGrid.SortAchievement）
/// </summary>
public class UIAchievement : UISpecialEffectUser
{
    public UIButton btnExit;
    public UIScrollView m_scrollView;
    public AchievementUIGrid m_uiGrid;
    public AchievementSingle PrefabsAchievementSingle;

    /// <summary>
    /// Found in Awake, which runs before OnEnable, so it is ready when the Esc listener registers.
    /// </summary>
    private UIControl m_uiControl;
    private List<AchievementSingle> list_achievementSingles = new List<AchievementSingle>();

    void Awake()
    {
        m_uiControl = gameObject.GetComponentInParent<UIControl>();
        UIEventListener.Get(btnExit.gameObject).onClick += OnClickExit;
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
        OnClickExit(null);
    }

    void OnClickExit(GameObject button)
    {
        SpecialEffectControl.SetActive(gameObject, false);
    }

    /// <summary>
    /// 第一次打开时生成全部成就，每次打开刷新状态和进度，并按AchievementUIGrid.SortAchievement重新排列
    /// </summary>
    void SetInfo()
    {
        List<AchievementStruct> data = AchievementData.GetAchievementData();
        // Starts at the number of rows already made, so only entries added to the data since the
        // last opening get new rows.
        for (int i = list_achievementSingles.Count; i < data.Count; i++)
        {
            AchievementSingle single = Instantiate(PrefabsAchievementSingle) as AchievementSingle;
            single.transform.SetParent(m_uiGrid.transform);
            single.transform.localScale = Vector3.one;
            // The id is zero-padded to two digits, so id 7 gives Achievement_07.
            single.name = "Achievement_" + data[i].achievementID.ToString("00");
            single.setDataAchievement(data[i]);
            single.setUIDragScrollView(m_scrollView);
            list_achievementSingles.Add(single);
        }

        for (int i = 0; i < list_achievementSingles.Count; i++)
        {
            AchievementSingle single = list_achievementSingles[i];
            // AchievementManage's arrays are indexed from 0 while achievement ids start at 1.
            int index = single.dataAchievement.achievementID - 1;
            //完成未领取：可领取(Unreceived)；未完成：HangInTheAir；已领取：Received
            if (AchievementManage.AchievementCompleteState[index] == 0)
            {
                // Incomplete is tested first, so any row that is not complete shows HangInTheAir
                // whatever its get state.
                single.setAchievementState(AchievementState.HangInTheAir);
            }
            else if (AchievementManage.AchievementGetState[index] == 0)
            {
                single.setAchievementState(AchievementState.Unreceived);
            }
            else
            {
                single.setAchievementState(AchievementState.Received);
            }
            single.setCompleteStatus(AchievementManage.GetAchievementStatus(single.dataAchievement.achievementID));
            single.setAchevementSingleInfo();
        }

        //按排序结果重新放入表格
        list_achievementSingles.Sort((a, b) => AchievementUIGrid.SortAchievement(a.transform, b.transform));
        // Every row is removed before any is added back, so the grid's children end up in the
        // sorted list order.
        for (int i = 0; i < list_achievementSingles.Count; i++)
        {
            m_uiGrid.RemoveChild(list_achievementSingles[i].transform);
        }
        for (int i = 0; i < list_achievementSingles.Count; i++)
        {
            m_uiGrid.AddChild(list_achievementSingles[i].transform);
        }
    }

    public override void HelpShowFront()
    {
        base.HelpShowFront();
        SetInfo();
    }
}
