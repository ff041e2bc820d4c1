/*
 * Records the first car upgrade on the first level-up event of any type, then unsubscribes and
 * recycles itself.
 */
using UnityEngine;

public class Ach_FristUpgradeCar : AchievementCheck
{
    protected override void InitAwake()
    {
        PlayerCarManage.RegisterOnSuccessLevelUpCarListener(OnCarUpgrade);
    }

    //小车升级监听
    void OnCarUpgrade(TechnologyPointType technologyPointType, int carID, int grade)
    {
        //移除事件监听
        PlayerCarManage.UnRegisterOnSuccessLevelUpCarListener(OnCarUpgrade);

        //执行任务
        AchievementDetectRecord.RecordAchievement(AchievementDetectType.FirstUpgradeCar);
        thisControl.recycle(this);
    }
}
