/*
 * Checks that a bought car, the diamond balance, car-type points and the steering input choice
 * persist: the test sets them after a fresh start, restarts the game and reads each one back.
 */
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
    public void WalletAndCarsSurviveARestart()
    {
        NewPlayer();
        PlayerCarManage.PurchaseCarWithMoney(2);
        PlayerPossessData.AddMoneyNum(MoneyType.Diamond, 7);
        PlayerPossessData.AddCarTypePoints(3, 11);
        PlayerPossessData.SetCarExtremeInputType(CarSteerInputType.UISteerWheel);
        int diamonds = PlayerPossessData.GetMoneyNum(MoneyType.Diamond);

        // Reset drops the running engine's state, so the values read after the second StartGame
        // can only come from what was saved.
        EngineHost.Reset();
        TestEnv.StartGame();
        Assert.Equal(1, Table_UserCar.QueryRow(2).purchaseState);
        Assert.Equal(diamonds, PlayerPossessData.GetMoneyNum(MoneyType.Diamond));
        Assert.Equal(11, PlayerPossessData.GetCarTypePoints(3));
        Assert.Equal(CarSteerInputType.UISteerWheel, PlayerPossessData.GetCarSteerInputType());
    }
}
