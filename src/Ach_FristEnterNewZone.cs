/*
 * Records the first-entry achievement for the seaport or mountain scene at check time, skipping
 * any that is already marked complete.
 */
using UnityEngine;

public class Ach_FristEnterNewZone : AchievementCheck
{
    public override void InitCheck()
    {
        if (GlobalData.SceneType == SceneType.Seaport && !AchievementManage.CheckDetectCompleteState(AchievementDetectType.FirstEnterSeaport))
        {
            AchievementDetectRecord.RecordAchievement(AchievementDetectType.FirstEnterSeaport);
        }
        if (GlobalData.SceneType == SceneType.Mountain && !AchievementManage.CheckDetectCompleteState(AchievementDetectType.FirstEnterMountain))
        {
            AchievementDetectRecord.RecordAchievement(AchievementDetectType.FirstEnterMountain);
        }
    }
}
