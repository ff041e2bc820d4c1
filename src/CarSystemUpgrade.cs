/*
 * Counts successful car upgrades for achievements. On awake it subscribes OnCarUpgradeListener to
 * the PlayerCarManage level-up event and removes it on destroy. Each event adds one to the
 * matching upgrade counter.
 */
using WelveVo;
using UnityEngine;

public class CarSystemUpgrade : AchievementCheck
{
    protected override void InitAwake()
    {
        PlayerCarManage.RegisterOnSuccessLevelUpCarListener(OnCarUpgradeListener);//注册汽车升级监听   
    }
    void OnDestroy()
    {
        PlayerCarManage.UnRegisterOnSuccessLevelUpCarListener(OnCarUpgradeListener);
    }
    //汽车升级成功事件
    public void OnCarUpgradeListener(TechnologyPointType technologyPointType, int carID,int grade)
    {
        // Only Power, Control and Brake are counted; other types do nothing, and carID and grade
        // are not used.
        switch (technologyPointType)
        {
            case TechnologyPointType.Power:
                AchievementStatisicsRecord.AddPowerUpgradeNum(1);
                break;
            case TechnologyPointType.Control:
                AchievementStatisicsRecord.AddControlUpgradeNum(1);
                break;
            case TechnologyPointType.Brake:
                AchievementStatisicsRecord.AddBrakeUpgradeNum(1);
                break;
        }
    }
}
