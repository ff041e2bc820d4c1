/*
 * Counts crashes of type StreetLight toward the telegraph-pole statistic. It subscribes to
 * CrashDetect on init and unsubscribes on destroy.
 */
using UnityEngine;

//撞击电线杆次数...
public class HitTelegraphPole : AchievementCheck
{
    protected override void InitAwake()
    {
        CrashDetect.RegisterCrashListener(OnCrashTelegraphPole);
    }
    void OnDestroy()
    {
        CrashDetect.UnRegisterCrashListener(OnCrashTelegraphPole);
    }
    void OnCrashTelegraphPole(CrashType crashType, Vector3 position)
    {
        if (crashType == CrashType.StreetLight)
        {
            AchievementStatisicsRecord.AddHitTelegraphPoleNum(1);
        }
    }
}
