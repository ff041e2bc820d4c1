/*
 * Each frame, reports the free-driving car's current speed in whole km/h to
 * AchievementStatisicsRecord.SetMaxSpeed.
 */
using UnityEngine;

//最大速度(KM/H)
public class MaxSpeed : AchievementCheck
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
        // Rigidbody speed is in m/s and times 3.6 gives km/h; 25 m/s gives 90.
        if (null != m_carControl)
        {
            //取整后记录, 避免同一整数反复写入
            AchievementStatisicsRecord.SetMaxSpeed((int)(m_carControl.GetComponent<Rigidbody>().velocity.magnitude * 3.6f));
        }
    }
}
