/*
 * Adds one to the owned-car record on each successful car purchase, whichever car it was. The
 * listener is removed on destroy, so a destroyed object stops counting.
 */
using UnityEngine;

//持有汽车数量
public class PossessCarNumber : AchievementCheck
{
    protected override void InitAwake()
    {
        PlayerCarManage.RegisterOnSuccessPurchaseCarListener(OnSuccessPurchaseCarListener);
    }

    void OnDestroy()
    {
        PlayerCarManage.UnRegisterOnSuccessPurchaseCarListener(OnSuccessPurchaseCarListener);
    }

    //成功购买汽车监听
    void OnSuccessPurchaseCarListener(int carID)
    {
        AchievementStatisicsRecord.AddPossessCarNumber(1);
    }
}
