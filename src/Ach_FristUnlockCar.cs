/*
 * Records the first car unlock on the first successful purchase event, then unsubscribes and
 * recycles itself.
 */
using UnityEngine;

public class Ach_FristUnlockCar : AchievementCheck
{
    protected override void InitAwake()
    {
        PlayerCarManage.RegisterOnSuccessPurchaseCarListener(OnSuccessPurchaseCarListener);
    }

    //成功购买汽车监听
    void OnSuccessPurchaseCarListener(int carID)
    {
        //移除事件监听
        PlayerCarManage.UnRegisterOnSuccessPurchaseCarListener(OnSuccessPurchaseCarListener);

        //执行任务
        AchievementDetectRecord.RecordAchievement(AchievementDetectType.FirstUnlockCar);
        thisControl.recycle(this);
    }
}
