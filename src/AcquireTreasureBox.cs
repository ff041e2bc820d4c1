/*
 * Counts treasure box pickups for achievements by subscribing to TreasureBoxManage in InitAwake
 * and adding one per event; OnDestroy unsubscribes the same handler.
 */
using UnityEngine;

/// <summary>
/// 获取宝箱次数统计
/// </summary>
public class AcquireTreasureBox : AchievementCheck
{
    protected override void InitAwake()
    {
        TreasureBoxManage.RegisterOnGetTreasureBoxListener(
            OnGetTreasureBoxListener);
    }

    private void OnDestroy()
    {
        TreasureBoxManage.UnRegisterOnGetTreasureBoxListener(
            OnGetTreasureBoxListener);
    }

    private void OnGetTreasureBoxListener(TreasureBoxGrade treasureBoxGrade,
                                          Vector3 position, int group)
    {
        AchievementStatisicsRecord.AddAcquireTreasureBoxNum(1);
    }
}
