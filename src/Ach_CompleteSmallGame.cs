/*
 * Records the first-completed-small-game achievement. It subscribes in InitAwake, then on the
 * first non-null completion it unsubscribes, records and recycles itself.
 */
using UnityEngine;

public class Ach_CompleteSmallGame : AchievementCheck
{
    protected override void InitAwake()
    {
        SmallGameControl.RegisterOnSmallGameCompleteListener(OnCompleteSmallGameListener);
    }

    //完成小游戏监听
    public void OnCompleteSmallGameListener(SmallGameInfoStruct smallGameInfo)
    {
        // A null info is ignored and the listener stays registered.
        if (smallGameInfo == null)
        {
            return;
        }

        //移除事件监听
        SmallGameControl.UnRegisterOnSmallGameCompleteListener(OnCompleteSmallGameListener);
        
        //执行任务
        AchievementDetectRecord.RecordAchievement(AchievementDetectType.FirstCompleteSmallGame);
        thisControl.recycle(this);
    }
}
