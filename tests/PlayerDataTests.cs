using UnityEngine;
using WelveVo;
using Xunit;

public class PlayerDataTests
{
    static void NewPlayer()
    {
        TestEnv.Fresh();
        TestEnv.StartGame();
    }

    [Fact]
    public void BuyingACarTakesItsGoldAndARefusedPurchaseChangesNothing()
    {
        NewPlayer();
        int gold = PlayerPossessData.GetMoneyNum(MoneyType.Gold);
        Assert.Equal(Table_Car.PurchasePriceMoneyNum(2), gold);
        Assert.True(PlayerCarManage.PurchaseCarWithMoney(2));
        Assert.Equal(1, Table_UserCar.QueryRow(2).purchaseState);
        Assert.Equal(0, PlayerPossessData.GetMoneyNum(MoneyType.Gold));

        Assert.False(PlayerCarManage.PurchaseCarWithMoney(3));
        Assert.Equal(0, Table_UserCar.QueryRow(3).purchaseState);
        Assert.False(PlayerCarManage.PurchaseCarWithMoney(2));
    }

    [Fact]
    public void AnUpgradeChargesTechnologyPointsAndGold()
    {
        NewPlayer();
        Assert.False(PlayerCarManage.UpgradeCar(TechnologyPointType.Power, 1));
        PlayerPossessData.AddTechnologyPoints(TechnologyPointType.Power, Table_Car.UpgradePriceTechnologyPoint(1, 1));
        int gold = PlayerPossessData.GetMoneyNum(MoneyType.Gold);
        Assert.True(PlayerCarManage.UpgradeCar(TechnologyPointType.Power, 1));
        Assert.Equal(1, Table_UserCar.QueryRow(1).powerGrade);
        Assert.Equal(0, PlayerPossessData.GetTechnologyPoints(TechnologyPointType.Power));
        Assert.Equal(gold - Table_Car.UpgradePriceGoldNum(1, 1), PlayerPossessData.GetMoneyNum(MoneyType.Gold));
    }

    [Fact]
    public void ClaimingAnAchievementRewardPaysItOnce()
    {
        NewPlayer();
        AchievementStruct first = AchievementData.GetAchievementStruct(1);
        int gold = PlayerPossessData.GetMoneyNum(MoneyType.Gold);
        AchievementManage.RecordAchievementDetect(first.detectType);
        AchievementManage.GetAchievementReward(1);
        Assert.Equal(gold + first.moneyNum, PlayerPossessData.GetMoneyNum(MoneyType.Gold));
        Assert.Equal(1, PlayerPrefs.GetInt("ACHIEVEMENTGETSTATE1"));
    }

    [Fact]
    public void WalletAndCarsSurviveARestart()
    {
        NewPlayer();
        PlayerCarManage.PurchaseCarWithMoney(2);
        PlayerPossessData.AddMoneyNum(MoneyType.Diamond, 7);
        PlayerPossessData.AddCarTypePoints(3, 11);
        PlayerPossessData.SetCarExtremeInputType(CarSteerInputType.UISteerWheel);
        int diamonds = PlayerPossessData.GetMoneyNum(MoneyType.Diamond);

        EngineHost.Reset();
        TestEnv.StartGame();
        Assert.Equal(1, Table_UserCar.QueryRow(2).purchaseState);
        Assert.Equal(diamonds, PlayerPossessData.GetMoneyNum(MoneyType.Diamond));
        Assert.Equal(11, PlayerPossessData.GetCarTypePoints(3));
        Assert.Equal(CarSteerInputType.UISteerWheel, PlayerPossessData.GetCarSteerInputType());
    }
}
