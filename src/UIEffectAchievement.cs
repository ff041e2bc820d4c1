/*
 * Shows achievement descriptions one after another. setShowAchievement queues an ID and activates
 * the object. HelpShowFront starts the TimeDetect coroutine only if it is not already running, so
 * IDs queued mid-run are handled by the same loop. When the queue is empty, the object hides
 * itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//成就达成特效界面
public class UIEffectAchievement : UISpecialEffectUser
{

    public UILabel lab_AchievementInfo;
    public float showTime = 3f;//显示时间
    private float time = 0f;//计时
    private bool isRunning = false;

    /// <summary>
    /// IDs are shown in first-in, first-out order; duplicates are shown twice.
    /// </summary>
    private Queue<int> show_achievementID = new Queue<int>();//显示成就的队列

    //界面开始前，显示界面之前
    public override void HelpShowFront()
    {
        if (!isRunning)
        {
            StartCoroutine(TimeDetect());
        }
    }

    public void setShowAchievement(int achievementID)
    {
        show_achievementID.Enqueue(achievementID);
        SpecialEffectControl.SetActive(this.gameObject, true);
    }

    IEnumerator TimeDetect()
    {
        isRunning = true;
        time = 0f;
        // The loop re-checks Count after each display, so IDs added during a display are included.
        while (show_achievementID.Count > 0)
        {
            int currentAchievementID = show_achievementID.Dequeue();
            lab_AchievementInfo.text = AchievementData.GetAchievementStruct(currentAchievementID).describeInfo;
            time = 0f;
            // Time is counted with Time.deltaTime, yielding about once per frame. With showTime 3,
            // two queued IDs stay on screen for about 6 seconds in total.
            while (time <= showTime)
            {
                time += Time.deltaTime;
                yield return new WaitForSeconds(0f);
            }
        }
        isRunning = false;
        SpecialEffectControl.SetActive(this.gameObject, false);
    }
  
}
