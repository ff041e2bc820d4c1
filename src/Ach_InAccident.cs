/*
 * Recycles itself at once if the first-accident achievement is already complete; otherwise it
 * attaches an InAccidentDetect component to the current car.
 */
using UnityEngine;

public class Ach_InAccident : AchievementCheck
{
    //初始化检测条件
    public override void InitCheck()
    {
        if (AchievementManage.CheckDetectCompleteState(AchievementDetectType.FirstInAccident))
        {
            //任务已完成，直接回收此模块
            thisControl.recycle(this);
            return;
        }

        if (null != GameControl.Instance)
        {
            CarControl _carControl = GameControl.Instance.currentCarControl;
            if (null != _carControl)
            {
                //添加碰撞监测模块
                _carControl.gameObject.AddComponent<InAccidentDetect>();
            }
        }
    }
}
