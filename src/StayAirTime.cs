using UnityEngine;

//飞行时间: 四轮离地的最长时间(秒)
public class StayAirTime : AchievementCheck
{
    public CarControl m_carControl;
    private float time;

    //初始化检测条件
    public override void InitCheck()
    {
        if (null != GameControl.Instance)
        {
            m_carControl = GameControl.Instance.currentCarControl;
        }
    }

    private void Update()
    {
        if (null != m_carControl)
        {
            if (!m_carControl.carWheelFL.m_onGround && !m_carControl.carWheelFR.m_onGround && !m_carControl.carWheelBL.m_onGround && !m_carControl.carWheelBR.m_onGround)
            {
                time += Time.deltaTime;
            }
            else if (time > 0)
            {
                //落地时记录
                AchievementStatisicsRecord.SetStayAirTime(time);
                time = 0;
            }
        }
    }
}
