/*
 * Holds the player's gold, diamonds, per-car points, three technology point counts and steering
 * input choice as static fields that Init loads from PlayerPrefs. Each public Add or Reduce call
 * goes through a private setter. The setter updates the cached field, writes the same value under
 * its key, then raises the money or car-point listener. Technology points are written with no
 * listener. Init must run before any getter, since until then the fields keep their default
 * values. Points of a bought, fully upgraded car can be turned into diamonds.
 */
using System;
using UnityEngine;

/// <summary>
/// 玩家拥有的数据: 金币, 钻石, 各车的车辆点数, 科技点, 转向操作方式.
/// Every change is written to PlayerPrefs at once; handlers run after the new value is stored.
/// </summary>
public static class PlayerPossessData
{
    /// <summary>
    /// Fixed when the class is first initialized. The two per-car arrays below are sized from it,
    /// so each carID from 1 up to this count has a slot.
    /// </summary>
    public static int CarTypeCount = GameData.MAX_CAR_COUNT;   //车型数量
    //多余的车辆点数兑换钻石: 每 CAR_POINT_EXCHANGE_RATE 点换 1 钻石 (不足的部分也算 1 钻石)
    public static int CAR_POINT_EXCHANGE_RATE = 10;

    // Start values of a new player: enough gold for the tutorial's second car.
    const int START_GOLD = 3000;
    const int START_DIAMOND = 20;
    static int goldNum;
    static int diamondNum;
    /// <summary>
    /// Indexed by carID - 1, while the PlayerPrefs keys use carID itself, so car 1 is stored under
    /// CARTYPEPOINTS_1.
    /// </summary>
    static int[] carTypePoints = new int[CarTypeCount];
    /// <summary>
    /// Not persisted. It holds the diamonds given by each car's last exchange and reads 0 for cars
    /// not exchanged since start.
    /// </summary>
    static int[] carPointExchangePrice = new int[CarTypeCount];
    /// <summary>
    /// Indexed by TechnologyPointType minus one. Enum values 1 to 3 map to slots 0 to 2, and any
    /// other value throws an index exception.
    /// </summary>
    static int[] technologyPoints = new int[3];
    static CarSteerInputType steerInputType;

    static Action OnMoneyChange;
    static Action OnCarPointChange;
    static Action OnChangeCarSteerInputType;

    /// <summary>
    /// Missing keys fall back to the start amounts, zero points and the UI steer button. Calling it
    /// again re-reads storage without raising any listener.
    /// </summary>
    public static void Init()
    {
        goldNum = PlayerPrefs.GetInt("GOLDNUM", START_GOLD);
        diamondNum = PlayerPrefs.GetInt("DIAMONDNUM", START_DIAMOND);
        for (int i = 0; i < carTypePoints.Length; i++)
        {
            carTypePoints[i] = PlayerPrefs.GetInt("CARTYPEPOINTS_" + (i + 1), 0);
        }
        for (int i = 0; i < technologyPoints.Length; i++)
        {
            technologyPoints[i] = PlayerPrefs.GetInt("TECHNOLOGYPOINTS_" + (i + 1), 0);
        }
        steerInputType = (CarSteerInputType)PlayerPrefs.GetInt("CARSTEERINPUTTYPE", (int)CarSteerInputType.UISteerButton);
    }

    //--------金币 钻石----------------------------
    public static int GetMoneyNum(MoneyType moneyType)
    {
        return moneyType == MoneyType.Gold ? goldNum : diamondNum;
    }

    public static void AddMoneyNum(MoneyType moneyType, int num)
    {
        // A negative num works as a reduction; nothing bounds the result.
        SetMoneyNum(moneyType, GetMoneyNum(moneyType) + num);
    }

    //Callers check the balance first.
    public static void ReduceMoneyNum(MoneyType moneyType, int num)
    {
        SetMoneyNum(moneyType, GetMoneyNum(moneyType) - num);
    }

    static void SetMoneyNum(MoneyType moneyType, int num)
    {
        if (moneyType == MoneyType.Gold)
        {
            // The assignment inside the call updates the cache before the value is written, so the
            // listeners called below read the new balance.
            PlayerPrefs.SetInt("GOLDNUM", goldNum = num);
        }
        else
        {
            PlayerPrefs.SetInt("DIAMONDNUM", diamondNum = num);
        }
        // Null while no listener is registered; invoking it then would throw.
        if (OnMoneyChange != null)
            OnMoneyChange();
    }

    //--------车辆点数----------------------------
    public static int GetCarTypePoints(int carID)
    {
        // carID is 1-based. A value of 0, or one above CarTypeCount, throws
        // IndexOutOfRangeException.
        return carTypePoints[carID - 1];
    }

    /// <summary>
    /// isMax: the car is owned and fully upgraded, so its points buy nothing more.
    /// </summary>
    public static int GetCarTypePoints(int carID, out bool isMax)
    {
        // A missing row for the car makes isMax false, but the points are still returned.
        WelveVo.UserCarStruct userCar = WelveVo.Table_UserCar.QueryRow(carID);
        // All four conditions must hold: bought (purchaseState 1), and power, control and brake
        // grades each at HIGHEST_GRADE or more.
        isMax = null != userCar && userCar.purchaseState == 1
            && userCar.powerGrade >= PlayerCarManage.HIGHEST_GRADE
            && userCar.controlGrade >= PlayerCarManage.HIGHEST_GRADE
            && userCar.brakeGrade >= PlayerCarManage.HIGHEST_GRADE;
        return carTypePoints[carID - 1];
    }

    public static void AddCarTypePoints(int carID, int num)
    {
        SetCarTypePoints(carID, GetCarTypePoints(carID) + num);
    }

    //Callers check the points first.
    public static void ReduceCarTypePoints(int carID, int num)
    {
        SetCarTypePoints(carID, GetCarTypePoints(carID) - num);
    }

    static void SetCarTypePoints(int carID, int num)
    {
        // Same cache-then-persist order as SetMoneyNum; the key uses carID and the array uses
        // carID - 1.
        PlayerPrefs.SetInt("CARTYPEPOINTS_" + carID, carTypePoints[carID - 1] = num);
        if (OnCarPointChange != null)
            OnCarPointChange();
    }

    /// <summary>
    /// 车辆点数兑换钻石
    /// Only while the car is at max (GetCarTypePoints isMax) and has points; all
    /// of its points become diamonds. False when nothing was exchanged.
    /// </summary>
    public static bool CarPointExchangeDiamond(int carID)
    {
        bool isMax;
        int points = GetCarTypePoints(carID, out isMax);
        // A car not at max, or one at max with 0 points, returns false and nothing changes.
        if (!isMax || points <= 0)
        {
            return false;
        }
        // Ceiling division. At rate 10, 25 points give (25 + 9) / 10 = 3 diamonds and 20 points
        // give 29 / 10 = 2.
        carPointExchangePrice[carID - 1] = (points + CAR_POINT_EXCHANGE_RATE - 1) / CAR_POINT_EXCHANGE_RATE;
        // Points are cleared before the diamonds are added, so OnCarPointChange fires before
        // OnMoneyChange.
        SetCarTypePoints(carID, 0);
        AddMoneyNum(MoneyType.Diamond, carPointExchangePrice[carID - 1]);
        return true;
    }

    //上次兑换得到的钻石数
    public static int GetCarPointExchangePrice(int carID)
    {
        return carPointExchangePrice[carID - 1];
    }

    //--------科技点----------------------------
    public static int GetTechnologyPoints(TechnologyPointType technologyPointType)
    {
        return technologyPoints[(int)technologyPointType - 1];
    }

    public static void AddTechnologyPoints(TechnologyPointType technologyPointType, int num)
    {
        int i = (int)technologyPointType - 1;
        // The compound assignment updates the cache and passes the new total to storage. Unlike
        // money and car points, no listener runs.
        PlayerPrefs.SetInt("TECHNOLOGYPOINTS_" + (i + 1), technologyPoints[i] += num);
    }

    //Callers check the points first.
    public static void ReduceTechnologyPoints(TechnologyPointType technologyPointType, int num)
    {
        // Adds the negated amount, so a negative num raises the count.
        AddTechnologyPoints(technologyPointType, -num);
    }

    //--------奖励----------------------------
    //按奖励类型发放: 金钱, 车辆点数(carID) 或科技点
    public static void AddGift(WelveVo.DailyGiftStruct gift)
    {
        // A gift type other than these three falls through with no change.
        switch (gift.giftType)
        {
            case GiftType.Money:
                AddMoneyNum(gift.moneyType, gift.moneyNum);
                break;
            case GiftType.CarPoint:
                AddCarTypePoints(gift.carPointType, gift.carPointNum);
                break;
            case GiftType.TechnologyPoint:
                AddTechnologyPoints(gift.technologyPointType, gift.technologyPointNum);
                break;
        }
    }

    //--------转向操作方式----------------------------
    public static CarSteerInputType carSteerInputType
    {
        get { return steerInputType; }
        // Goes through SetCarExtremeInputType, so assigning the property also persists the value
        // and fires the steer listener.
        set { SetCarExtremeInputType(value); }
    }

    public static CarSteerInputType GetCarSteerInputType()
    {
        return steerInputType;
    }

    //设置转向操作方式 (方法名中的 Extreme 与此无关)
    public static void SetCarExtremeInputType(CarSteerInputType type)
    {
        PlayerPrefs.SetInt("CARSTEERINPUTTYPE", (int)(steerInputType = type));
        if (OnChangeCarSteerInputType != null)
            OnChangeCarSteerInputType();
    }

    //--------监听----------------------------
    public static void RegisterOnMoneyChangeListener(Action d)
    {
        // Plain delegate combination: registering the same handler twice makes it run twice, and
        // each unregister removes one occurrence.
        OnMoneyChange += d;
    }

    public static void UnRegisterOnMoneyChangeListener(Action d)
    {
        OnMoneyChange -= d;
    }

    public static void RegisterOnCarPointChangeListener(Action d)
    {
        OnCarPointChange += d;
    }

    public static void UnRegisterOnCarPointChangeListener(Action d)
    {
        OnCarPointChange -= d;
    }

    public static void RegisterOnChangeCarSteerInputTypeListener(Action d)
    {
        OnChangeCarSteerInputType += d;
    }

    public static void UnRegisterOnChangeCarSteerInputTypeListener(Action d)
    {
        OnChangeCarSteerInputType -= d;
    }
}
