/*
 * Adds one to the trial-trailer statistic each time CarTrigger raises its event. It registers on
 * init and unregisters on destroy.
 */
using UnityEngine;

public class InTrialUseTrailer : AchievementCheck
{
    protected override void InitAwake()
    {
        CarTrigger.RegisterOnTrialUseTrailerListener(OnInTrialUseTrailerListener);
    }
    void OnDestroy()
    {
        CarTrigger.UnRegisterOnTrialUseTrailerListener(OnInTrialUseTrailerListener);
    }
    public void OnInTrialUseTrailerListener()
    {
        AchievementStatisicsRecord.AddInTrialUseTrailerNum(1);
    }
}
