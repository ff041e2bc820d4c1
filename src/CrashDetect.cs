using UnityEngine;

/// <summary>
/// 可撞物体的碰撞检测
/// Raises the crash event once, the first time the player car hits this prop;
/// a small game's start (or retry) makes the prop count again.
/// </summary>
public class CrashDetect : MonoBehaviour
{
    public delegate void CrashDelegate(CrashType crashType, Vector3 position);
    private static CrashDelegate OnCrash;

    public CrashType crashType = CrashType.Common;

    private bool isCrashed = false;

    void Awake()
    {
        SmallGameControl.RegisterOnSmallGameStartListener(OnSmallGameStart);
    }

    void OnDestroy()
    {
        SmallGameControl.UnRegisterOnSmallGameStartListener(OnSmallGameStart);
    }

    void OnSmallGameStart(SmallGameInfoStruct smallGameInfoStruct)
    {
        isCrashed = false;
    }

    void OnCollisionEnter(Collision collision)
    {
        Crash(collision.gameObject);
    }

    void OnTriggerEnter(Collider other)
    {
        Crash(other.gameObject);
    }

    void Crash(GameObject other)
    {
        if (isCrashed || other.layer != LayerManage.PlayerCar)
        {
            return;
        }
        isCrashed = true;
        //破坏小游戏: 每撞倒一个物体得一分
        if (GlobalData.GetGameLevelType() == GameLevelType.Destruction)
            SmallGameControl.AddSmallGameCurrentScore(1);
        if (null != OnCrash)
            OnCrash(crashType, transform.position);
    }

    public static void RegisterCrashListener(CrashDelegate listener)
    {
        OnCrash += listener;
    }

    public static void UnRegisterCrashListener(CrashDelegate listener)
    {
        OnCrash -= listener;
    }
}
