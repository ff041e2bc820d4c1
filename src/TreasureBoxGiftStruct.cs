using UnityEngine;

/// <summary>
/// 宝箱开出的一件礼物
/// </summary>
public class TreasureBoxGiftStruct : WelveVo.DailyGiftStruct
{
    public int carType     //carID 1..8, the prize row's carPointType
    {
        get { return carPointType; }
        set { carPointType = value; }
    }
}
