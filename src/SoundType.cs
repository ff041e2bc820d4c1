using UnityEngine;

/// <summary>
/// Numbered 1 to 17 without gaps, and Scene_Spray is the only member without the UI_ prefix.
/// </summary>
public enum SoundType
{
    UI_Button = 1, //按钮
    UI_Back = 2, //返回
    UI_Purchase = 3, //购买
    UI_Tag = 4, //标签页
    UI_CarSystemOff_On = 5, //开关机
    UI_Repair = 6,
    UI_RewardPop = 7, //奖励弹窗
    UI_DrawTurn = 8, //抽奖转盘
    UI_Fail = 9, //失败弹窗
    UI_Success = 10, //成功弹窗
    UI_CheckPoint = 11, //关卡点
    UI_GetItem = 12, //获得物品
    UI_IntoSea = 13, //进入海港
    UI_Seagull = 14, //海鸥叫声
    UI_SteamWhistle_01 = 15, //汽笛声1 gift BOX
    UI_SteamWhistle_02 = 16, //汽笛声2 Bonus
    Scene_Spray = 17, //喷雾声(洗车机)
}
