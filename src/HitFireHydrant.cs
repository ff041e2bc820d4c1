/*
 * Counts fire-hydrant crashes toward an achievement statistic. It subscribes to CrashDetect on
 * init, unsubscribes on destroy and ignores other crash types.
 */
using UnityEngine;

//撞击了灭火栓...
public class HitFireHydrant : AchievementCheck
{
    protected override void InitAwake()
    {
        CrashDetect.RegisterCrashListener(OnCrashFireHydrant);
    }
    void OnDestroy()
    {
        CrashDetect.UnRegisterCrashListener(OnCrashFireHydrant);
    }
    void OnCrashFireHydrant(CrashType crashType, Vector3 position)
    {
        if (crashType == CrashType.FireHydrant)
        {
            AchievementStatisicsRecord.AddHitFireHydrantNum(1);
        }
    }
}
