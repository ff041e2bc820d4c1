/*
 * Runs the tutorial as a chain of step prefabs. Start picks the step after the saved progress, and
 * LoadTutorialUI instantiates the matching prefab under this object and gives it its next ids.
 * Recycle saves progress, destroys the step and loads its same-scene successor. A successor in
 * another scene is picked up by that scene's Start through nextSceneTutorialIDs.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 新手教学: 按步骤加载教学界面 (UITutorial), 一步结束后记录进度并加载下一步.
/// 步骤预置体按 uiTutorialID 放在 prefab_Tutorials 中 (每个场景只放本场景的步骤).
/// </summary>
public class TutorialUIControl : Singleton<TutorialUIControl>
{
    public GameObject prefab_Hint;                         //提示手指
    public UITutorial[] prefab_Tutorials;                  //本场景的教学步骤

    [HideInInspector]
    public UIControl m_uiControl;

    //下一步 (同一场景), 下标 = uiTutorialID - 1, -1 表示没有
    //  1 Start  2 Drive  3 EnterGame | 4 Forward  5 Right  6 Back  7 Trailer  8 Repair  9 HintAppear
    //  10 ClickScreenHint  11 PlayTreasureBox  12 ClickTreasureBox  13 OpenTreasureBox  14 OpenTreasureBoxListener
    //  15 OpenTreasureBoxHint  16 ExitTreasureBox  17 PlayPurchaseCar | 18 PurchaseCarClick  19 PurchaseCarDetect  20 PurchaseCar
    private static int[] nextUITutorialIDs = { 2, 3, -1, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, -1, 20, 18, -1 };
    //下一步 (下一个场景), 下标 = uiTutorialID - 1, -1 表示没有 (2 Drive: 点击自由驾驶经加载界面进入驾驶场景)
    private static int[] nextSceneTutorialIDs = { -1, 4, 4, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 18, -1, -1, -1 };
    //驾驶教学的最后一步, 完成后驾驶教学结束并弹出评分
    private static int LAST_OPERATION_TUTORIAL_ID = 16;

    protected override void InitOnAwake()
    {
        m_uiControl = gameObject.GetComponentInParent<UIControl>();
    }

    IEnumerator Start()
    {
        //购车教学完成后不再有教学
        if (TutorialManage.GetTutorialPurchaseState())
            yield break;
        //主界面上没有教学: 等主界面隐藏 (进入选车界面)
        while (null != UIMain.instance && UIMain.instance.gameObject.activeInHierarchy)
            yield return null;
        //上一步之后的步骤; 本场景没有时, 找它在下一个场景的后续步骤
        int progress = TutorialManage.GetTutorialProgress();
        // With no saved progress it starts at 1; otherwise the same-scene successor wins, else the
        // next-scene one: progress 2 gives 3, progress 3 gives nextSceneTutorialIDs[2] = 4, and
        // progress 17 gives 18.
        int uiTutorialID = 1;
        if (progress > 0)
            uiTutorialID = nextUITutorialIDs[progress - 1] > 0 ? nextUITutorialIDs[progress - 1] : nextSceneTutorialIDs[progress - 1];
        //宝箱面板里的步骤 (12-16) 开始时就要找到打开的面板: 从打开面板的一步 (11) 重新开始
        if (uiTutorialID > 11 && uiTutorialID <= LAST_OPERATION_TUTORIAL_ID)
            uiTutorialID = 11;
        // Steps missing from this scene are skipped along nextSceneTutorialIDs until one loads or
        // the id is not positive; starting from 2 in a scene without it, the loop tries 4, and it
        // stops at -1 if 4 is missing too.
        while (uiTutorialID > 0 && !LoadTutorialUI(uiTutorialID))
            uiTutorialID = nextSceneTutorialIDs[uiTutorialID - 1];
    }

    //加载教学步骤, 本场景没有该步骤时返回 false
    public bool LoadTutorialUI(int uiTutorialID)
    {
        // A null prefab array counts as empty, so nothing loads and false is returned.
        int count = (null == prefab_Tutorials) ? 0 : prefab_Tutorials.Length;
        for (int i = 0; i < count; i++)
        {
            if (null != prefab_Tutorials[i] && prefab_Tutorials[i].uiTutorialID == uiTutorialID)
            {
                UITutorial step = Instantiate(prefab_Tutorials[i]) as UITutorial;
                step.transform.SetParent(transform);
                step.transform.localPosition = Vector3.zero;
                step.transform.localScale = Vector3.one;
                step.nextUITurorialID = nextUITutorialIDs[uiTutorialID - 1];
                step.nextSceneTurorialID = nextSceneTutorialIDs[uiTutorialID - 1];
                step.gameObject.SetActive(true);
                return true;
            }
        }
        return false;
    }

    //结束一个教学步骤: 记录进度, 加载下一步
    public void Recycle(UITutorial step)
    {
        // Progress is saved before the next step loads, so a restart resumes after this step;
        // Destroy takes effect later in the frame, so the step's fields are still readable below.
        TutorialManage.RecordTutorialProgress(step.uiTutorialID);
        Destroy(step.gameObject);

        if (step.uiTutorialID == LAST_OPERATION_TUTORIAL_ID)
        {
            TutorialManage.FinishTutorialOperation();
            if (null != m_uiControl && null != m_uiControl.uiRating)
                SpecialEffectControl.SetActive(m_uiControl.uiRating.gameObject, true);
        }

        if (step.nextUITurorialID > 0)
            LoadTutorialUI(step.nextUITurorialID);
    }
}
