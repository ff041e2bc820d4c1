/*
 * Records the first lucky draw on the first click of the daily-gift luck button, then unsubscribes
 * that button and recycles itself.
 */
using UnityEngine;

public class Ach_LuckDraw : AchievementCheck
{
    //初始化检测条件
    public override void InitCheck()
    {
        if (null != Singleton<UIControl>.Instance.uiDailyGift)
        {
            UIDailyGift _uiDailyGiftTmp = Singleton<UIControl>.Instance.uiDailyGift.GetComponent<UIDailyGift>();
            if (null != _uiDailyGiftTmp)
            {
                // The handler removes itself through the clicked button's own listener, which is
                // the same button subscribed here.
                UIEventListener.Get(_uiDailyGiftTmp.btnGoodLuck.gameObject).onClick += OnLuckDrawListener;
            }
        }
    }
    
    //抽奖监听
    void OnLuckDrawListener(GameObject button)
    {
        //移除事件监听
        UIEventListener.Get(button.gameObject).onClick -= OnLuckDrawListener;
        
        //执行任务
        AchievementDetectRecord.RecordAchievement(AchievementDetectType.FirstLuckdraw);
        thisControl.recycle(this);
    }
}
