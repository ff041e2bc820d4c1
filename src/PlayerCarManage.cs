/*
 * Buys cars and upgrades their parts, all through static methods. Each path first looks up the
 * car's WelveVo.Table_UserCar row and checks ownership and price. Then it writes the row, takes
 * the price, and raises a static success event. Any refused check returns false before anything is
 * written.
 */
using UnityEngine;

/// <summary>
/// 玩家车辆管理: 购买 与 升级.
/// A refused purchase or upgrade changes nothing and returns false.
/// </summary>
public static class PlayerCarManage
{
    public static string[] CAR_NAME = new string[] { "Pickup", "Dodge", "OffRoad", "Sedan", "Buggy", "Truck", "Coupe", "Racer" };
    /// <summary>
    /// A part at this grade cannot be upgraded further.
    /// </summary>
    public static int HIGHEST_GRADE = 10;   //最高等级

    public delegate void PurchaseCarDelegate(int carID);
    public delegate void LevelUpCarDelegate(TechnologyPointType part, int carID, int newGrade);
    /// <summary>
    /// These static events are raised only after a success.
    /// </summary>
    static PurchaseCarDelegate OnSuccessPurchaseCar;
    static LevelUpCarDelegate OnSuccessLevelUpCar;

    /// <summary>
    /// 用金币或钻石购买 (Table_Car.PurchasePriceMoneyType / PurchasePriceMoneyNum)
    /// </summary>
    public static bool PurchaseCarWithMoney(int carID)
    {
        WelveVo.UserCarStruct userCar = WelveVo.Table_UserCar.QueryRow(carID);
        // An unknown car ID (no row) or a car that is already owned is refused.
        if (null == userCar || userCar.purchaseState == 1)
        {
            return false;
        }
        MoneyType moneyType = WelveVo.Table_Car.PurchasePriceMoneyType(carID);
        int price = WelveVo.Table_Car.PurchasePriceMoneyNum(carID);
        // Having exactly the price is enough: 500 against a price of 500 passes.
        if (PlayerPossessData.GetMoneyNum(moneyType) < price)
        {
            return false;
        }
        RecordPurchaseState(userCar);
        PlayerPossessData.ReduceMoneyNum(moneyType, price);
        // SuccessPurchaseCar raises the event and always returns true.
        return SuccessPurchaseCar(carID);
    }

    /// <summary>
    /// 用车辆点数购买 (Table_Car.PurchasePriceCarPoint)
    /// </summary>
    public static bool PurchaseCarWithCarPoint(int carID)
    {
        WelveVo.UserCarStruct userCar = WelveVo.Table_UserCar.QueryRow(carID);
        if (null == userCar || userCar.purchaseState == 1)
        {
            return false;
        }
        int price = WelveVo.Table_Car.PurchasePriceCarPoint(carID);
        // Car points are counted per car ID, and only this car's points are used.
        if (PlayerPossessData.GetCarTypePoints(carID) < price)
        {
            return false;
        }
        RecordPurchaseState(userCar);
        PlayerPossessData.ReduceCarTypePoints(carID, price);
        return SuccessPurchaseCar(carID);
    }

    // Owned before the price is taken, so the money and car-point listeners already see the car.
    static void RecordPurchaseState(WelveVo.UserCarStruct userCar)
    {
        userCar.purchaseState = 1;
        // The row is written back under the car's own ID.
        WelveVo.Table_UserCar.ModifyRow(userCar.carID, userCar);
    }

    static bool SuccessPurchaseCar(int carID)
    {
        if (OnSuccessPurchaseCar != null)
            OnSuccessPurchaseCar(carID);
        return true;
    }

    /// <summary>
    /// 升级一个部件: 科技点加金币; 该等级的金币价格不大于 0 时改用车辆点数 (同 CarUpgradeDataShow.UpgradeStatus).
    /// 只能升级已拥有且低于 HIGHEST_GRADE 的车.
    /// </summary>
    public static bool UpgradeCar(TechnologyPointType part, int carID)
    {
        WelveVo.UserCarStruct userCar = WelveVo.Table_UserCar.QueryRow(carID);
        // Only owned cars can be upgraded.
        if (null == userCar || userCar.purchaseState != 1)
        {
            return false;
        }
        int grade = GetGrade(userCar, part);
        if (grade >= HIGHEST_GRADE)
        {
            return false;
        }
        int newGrade = grade + 1;
        // Prices are looked up for the target grade, so a part at grade 3 pays the grade 4 prices.
        int techPoint = WelveVo.Table_Car.UpgradePriceTechnologyPoint(carID, newGrade);
        int gold = WelveVo.Table_Car.UpgradePriceGoldNum(carID, newGrade);
        int carPoint = WelveVo.Table_Car.UpgradePriceCarPoint(carID, newGrade);
        if (PlayerPossessData.GetTechnologyPoints(part) < techPoint)
        {
            return false;
        }
        // A gold price of zero or less means car points are paid instead. With gold 0 and carPoint
        // 5, the car needs 5 car points; with gold 2000, only gold is checked.
        if (0 >= gold ? PlayerPossessData.GetCarTypePoints(carID) < carPoint : PlayerPossessData.GetMoneyNum(MoneyType.Gold) < gold)
        {
            return false;
        }

        switch (part)
        {
            case TechnologyPointType.Power:
                userCar.powerGrade = newGrade;
                break;
            case TechnologyPointType.Control:
                userCar.controlGrade = newGrade;
                break;
            case TechnologyPointType.Brake:
                userCar.brakeGrade = newGrade;
                break;
        }
        WelveVo.Table_UserCar.ModifyRow(carID, userCar);
        // Upgraded before the price is taken, so the money and car-point listeners already see it.
        PlayerPossessData.ReduceTechnologyPoints(part, techPoint);
        // This is the same condition as the check above, so the currency taken is the one that was
        // checked.
        if (0 >= gold)
        {
            PlayerPossessData.ReduceCarTypePoints(carID, carPoint);
        }
        else
        {
            PlayerPossessData.ReduceMoneyNum(MoneyType.Gold, gold);
        }
        // Listeners get the new grade, not the old one.
        if (OnSuccessLevelUpCar != null)
            OnSuccessLevelUpCar(part, carID, newGrade);
        return true;
    }

    static int GetGrade(WelveVo.UserCarStruct userCar, TechnologyPointType part)
    {
        switch (part)
        {
            case TechnologyPointType.Power:
                return userCar.powerGrade;
            case TechnologyPointType.Control:
                return userCar.controlGrade;
            // Brake and any other part value read brakeGrade.
            default:
                return userCar.brakeGrade;
        }
    }

    //--------监听----------------------------
    public static void RegisterOnSuccessPurchaseCarListener(PurchaseCarDelegate d)
    {
        // A delegate added twice is called twice; each Unregister call removes one copy.
        OnSuccessPurchaseCar += d;
    }

    public static void UnRegisterOnSuccessPurchaseCarListener(PurchaseCarDelegate d)
    {
        OnSuccessPurchaseCar -= d;
    }

    public static void RegisterOnSuccessLevelUpCarListener(LevelUpCarDelegate d)
    {
        OnSuccessLevelUpCar += d;
    }

    public static void UnRegisterOnSuccessLevelUpCarListener(LevelUpCarDelegate d)
    {
        OnSuccessLevelUpCar -= d;
    }
}
