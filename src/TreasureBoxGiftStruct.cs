using UnityEngine;

/// <summary>
/// 宝箱开出的一件礼物 (one gift rolled from an opened treasure box)
/// </summary>
public class TreasureBoxGiftStruct : WelveVo.DailyGiftStruct
{
    public int carType     //carID 1..8, the prize row's carPointType
    {
        get { return carPointType; }
        set { carPointType = value; }
    }
}
