/*
 * Records the first drift once the current car's skid value has stayed above zero for minDriftTime
 * seconds in a row.
 */
using UnityEngine;

public class Ach_FristDrift : AchievementCheck
{
    public CarControl m_carControl;
    public CarVisualShow m_carVisualShow;
    private float time;


    public float minDriftTime = 0.5f;

    //初始化检测条件
    public override void InitCheck()
    {
        if (GameControl.Instance)
        {
            m_carControl = GameControl.Instance.currentCarControl;
            m_carVisualShow = m_carControl.gameObject.GetComponent<CarVisualShow>();
        }
    }

    private void Update()
    {
        if (null != m_carVisualShow)
        {
            //侧向力
            if (PublicTools.IsFloatGreaterZero(m_carVisualShow.totalSkidValue))
            {
                // Time accumulates only while skidding continues and resets on any frame without
                // skid, so 0.5 needs half a second of unbroken skid.
                time += Time.deltaTime;
            }
            else
            {
                time = 0;
            }

            // The control only receives this component back through recycle after the achievement
            // is recorded.
            if (time >= minDriftTime)
            {
                AchievementDetectRecord.RecordAchievement(AchievementDetectType.FirstDrift);
                thisControl.recycle(this);
            }
        }
    }
}
