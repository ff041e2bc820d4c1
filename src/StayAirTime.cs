/*
 * Adds up the time during which all four wheels of the current car are off the ground. On each
 * airborne frame it writes the total, truncated to whole seconds, to the stay-air record.
 */
using UnityEngine;

//飞行时间: 四轮离地的累计时间(秒), 即 AchievementStatisticsType.StayAirTime 的累计滞空时
public class StayAirTime : AchievementCheck
{
    public CarControl m_carControl;
    private float time;

    //初始化检测条件
    public override void InitCheck()
    {
        // Without a GameControl instance, no car is set and Update does nothing.
        if (null != GameControl.Instance)
        {
            m_carControl = GameControl.Instance.currentCarControl;
        }
        // Starts from the stored total, so new air time adds to what earlier sessions recorded.
        time = AchievementStatisicsRecord.GetStayAirTime();
    }

    private void Update()
    {
        if (null != m_carControl)
        {
            if (!m_carControl.carWheelFL.m_onGround && !m_carControl.carWheelFR.m_onGround && !m_carControl.carWheelBL.m_onGround && !m_carControl.carWheelBR.m_onGround)
            {
                time += Time.deltaTime;
                //满一秒记录一次
                AchievementStatisicsRecord.SetStayAirTime((int)time);
            }
        }
    }
}
