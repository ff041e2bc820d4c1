/*
 * Counts the seconds the car spends driving while the game is not paused, and passes them to
 * AchievementStatisicsRecord in whole seconds. GameControl's static pause and resume events switch
 * the running flag. InitCheck takes the free-driving car from GameControl, and Update only counts
 * while that car is set.
 */
using UnityEngine;

//记录游戏总游戏时间(秒): 驾驶场景中未暂停的时间
public class DrivingTime : AchievementCheck
{
    public CarControl m_carControl;
    private float time;
    private bool running = true;

    protected override void InitAwake()
    {
        GameControl.RegisterOnPauseListener(OnGamePause);
        GameControl.RegisterOnResumeListener(OnGameResume);
    }

    void OnDestroy()
    {
        GameControl.UnRegisterOnPauseListener(OnGamePause);
        GameControl.UnRegisterOnResumeListener(OnGameResume);
    }

    void OnGamePause()
    {
        running = false;
    }

    void OnGameResume()
    {
        running = true;
    }

    //初始化检测条件
    public override void InitCheck()
    {
        // Counting starts again on each InitCheck, even if the last event received was a pause.
        running = true;
        if (null != GameControl.Instance)
        {
            m_carControl = GameControl.Instance.currentCarControl;
        }
    }

    private void Update()
    {
        if (null != m_carControl && running)
        {
            time += Time.deltaTime;
            //满一秒记录一次
            if (time >= 1f)
            {
                // Only whole seconds are passed on, and the fraction is kept. For example, 1.3 s
                // passes 1 and keeps 0.3; a 2.4 s frame passes 2 and keeps 0.4.
                AchievementStatisicsRecord.AddDrivingTime((int)time);
                time -= (int)time;
            }
        }
    }
}
