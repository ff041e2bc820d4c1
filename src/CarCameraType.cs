using UnityEngine;

/// <summary>
/// Starts at 1, so a zero-initialised field holds no valid camera mode.
/// </summary>
public enum CarCameraType
{
    FreeTurn = 1,   //自由转动
    LockBack = 2,   //后方锁定
    LockInside = 3,   //车内锁定
    LockSideView = 4,   //三视角锁定
    LockSelfAround = 5, //固定车身旋转
}
