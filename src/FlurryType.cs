/*
 * Numeric IDs for Flurry event titles, with one enum per title listing the event names under it.
 */
using UnityEngine;

/// <summary>
/// Title IDs start at 1, while most name enums start at 0; guide and small-game names start at 1
/// instead.
/// </summary>
public enum FlurryTitleID
{
    Bonus = 1,
    SmallGame = 2,
    Charge = 3,
    Store = 4,
    LTO = 5,
    View = 6,
    Guide = 7,
}

public enum FlurryBonusNameID
{
    Get_Box_Count = 0,
    Open_Box_Count = 1,
    Draw_Bonus_Count = 2,
    View_Box_Group = 3,
    Get_Box_Group = 4,
}

public enum FlurryChargeNameID
{
    Package_Buy = 0,
    Diamond_Buy = 1,
    Glod_Buy = 2,
}

public enum FlurryGuideNameID
{
    Process = 1,
    Efficiency = 2,
}

public enum FlurryLTONameID
{
    LTO_Show = 0,
    LTO_Buy = 1,
    LTO_Success = 2,
}

public enum FlurrySmallGameID
{
    EnterGame = 1,
    StartGame = 2,
    FinishGame = 3,
    NoRetry = 4,
}

public enum FlurryStoreNameID
{
    Levelup_Power_Purchase = 0,
    Levelup_Brake_Purchase = 1,
    Levelup_Control_Purchase = 2,
    Car_Purchase = 3,
}

public enum FlurryViewNameID
{
    MoreGame_Click = 0,
    Daily_Bonus = 1,
    Ads_Show = 2,
}
