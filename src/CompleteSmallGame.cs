/*
 * Counts finished small games by type. It subscribes to SmallGameControl's completion event in
 * InitAwake, unsubscribes in OnDestroy, and increments the saved count for Destruction,
 * SafeDriving or Trial.
 */
using UnityEngine;

//完成小游戏次数
public class CompleteSmallGame : AchievementCheck
{
    protected override void InitAwake()
    {
        SmallGameControl.RegisterOnSmallGameCompleteListener(OnCompleteSmallGameListener);
    }

    void OnDestroy()
    {
        SmallGameControl.UnRegisterOnSmallGameCompleteListener(OnCompleteSmallGameListener);
    }

    //完成小游戏监听
    public void OnCompleteSmallGameListener(SmallGameInfoStruct smallGameInfo)
    {
        if (smallGameInfo == null)
        {
            return;
        }

        // A null report or any other game type changes no count.
        switch (smallGameInfo.smallGameType)
        {
            case SmallGameType.Destruction:
                AchievementStatisicsRecord.AddCompleteDestrutionNum();
                break;
            case SmallGameType.SafeDriving:
                AchievementStatisicsRecord.AddCompleteSafeDrivingNum();
                break;
            case SmallGameType.Trial:
                AchievementStatisicsRecord.AddCompleteTrialNum();
                break;
        }
    }
}
