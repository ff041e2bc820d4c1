/*
 * Adds to a saved achievement statistic the seconds spent at 120 km/h or more with the steering,
 * motor and brake assists all off. InitCheck must run first to pick up the current car and reload
 * the saved total.
 */
using UnityEngine;

//120KMP以上累计驾驶关闭辅助驾驶(ESP, TC, ABS, 玩家在UIPlay中开关)的持续时间(秒)
public class CloseAssist_120KMP_Time : AchievementCheck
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
        time = AchievementStatisicsRecord.GetCloseAssist_120KMP_Time();
    }

    private void Update()
    {
        if (null != m_carControl)
        {
            // Rigidbody speed in m/s × 3.6 gives km/h, so about 33.4 m/s is 120.
            float speedKMP = m_carControl.GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
            if (speedKMP >= 120 && !m_carControl.autoSteerMax && !m_carControl.autoMotorMax && !m_carControl.autoBrakeMax)
            {
                time += Time.deltaTime;
                //满一秒记录一次
                AchievementStatisicsRecord.setCloseAssist_120KMP_Time((int)time);
            }
        }
    }
}
