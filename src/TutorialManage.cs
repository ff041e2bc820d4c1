using UnityEngine;

/// <summary>
/// 新手教学进度管理.
/// The tutorial runner (TutorialUIControl) records each step here and calls FinishTutorialOperation
/// when the driving tutorial ends.
/// </summary>
public static class TutorialManage
{
    private static int tutorialProgress = 0;          //已完成的教学步骤(uiTutorialID), 0 表示尚未开始
    private static int tutorialOperationState = 1;    //1 驾驶教学进行中(首次运行), 0 已完成
    private static int tutorialPurchaseState = 0;     //1 购车教学已完成

    //初始化 (由 GameData.Init 调用)
    public static void Init()
    {
        tutorialProgress = PlayerPrefs.GetInt("TUTORIALPROGRESS", 0);
        tutorialOperationState = PlayerPrefs.GetInt("TUTORIALOPERATIONSTATE", 1);
        tutorialPurchaseState = PlayerPrefs.GetInt("TUTORIALPURCHASESTATE", 0);
    }

    //驾驶教学是否正在进行
    public static bool GetTutorialOperationState()
    {
        return tutorialOperationState == 1;
    }

    //驾驶教学结束
    public static void FinishTutorialOperation()
    {
        PlayerPrefs.SetInt("TUTORIALOPERATIONSTATE", tutorialOperationState = 0);
    }

    //获取已完成的教学步骤
    public static int GetTutorialProgress()
    {
        return tutorialProgress;
    }

    //记录已完成的教学步骤
    public static void RecordTutorialProgress(int uiTutorialID)
    {
        PlayerPrefs.SetInt("TUTORIALPROGRESS", tutorialProgress = uiTutorialID);
    }

    //购车教学是否已完成
    public static bool GetTutorialPurchaseState()
    {
        return tutorialPurchaseState == 1;
    }

    //记录购车教学已完成
    public static void RecordTutorialPurchaseState()
    {
        PlayerPrefs.SetInt("TUTORIALPURCHASESTATE", tutorialPurchaseState = 1);
    }
}
