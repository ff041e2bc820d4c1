/*
 * Records the first airtime: on any frame where all four wheels are off the ground and the car is
 * not upside down, it records and recycles itself.
 */
using UnityEngine;

public class Ach_FristStayAir : AchievementCheck
{
    public CarControl m_carControl;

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
            //车身朝上且四轮离地
            Vector3 vectorAir = new Vector3(0, 1, 0);
            float dotAir = Vector3.Dot(vectorAir, m_carControl.transform.up);
            // dotAir above 0 means the car's up vector points above the horizontal, so airborne
            // frames after a rollover do not count.
            if (!m_carControl.carWheelFL.m_onGround && !m_carControl.carWheelFR.m_onGround && !m_carControl.carWheelBL.m_onGround && !m_carControl.carWheelBR.m_onGround && dotAir > 0.0f)
            {
                AchievementDetectRecord.RecordAchievement(AchievementDetectType.FristStayAir);
                thisControl.recycle(this);
            }
        }
    }
}
