using UnityEngine;

/// <summary>
/// Starts at 1, so a default value of 0 is not a steering mode.
/// </summary>
public enum CarSteerInputType
{
    UISteerButton = 1, //方向盘转向以及四个UI按钮的驾驶按键
    UISteerWheel = 2,  //转动方向盘
    Acceleration = 3,  //手机横向倾斜

}
