/*
 * Records the tutorial-completion achievement when either the exit or the rate button on the
 * rating UI is clicked, then unsubscribes from both and recycles itself.
 */
using UnityEngine;

public class Ach_CompleteTutorial : AchievementCheck
{
    private UIButton btnExit;//新手教程的退出按钮
    private UIButton btnConfirm;//新手教程的确认按钮

    public override void InitCheck()
    {
        if (null != Singleton<UIControl>.Instance.uiRating)
        {
            UIRating _uiRatingTmp = Singleton<UIControl>.Instance.uiRating.GetComponent<UIRating>();
            if (null != _uiRatingTmp)
            {
                btnExit = _uiRatingTmp.btnExit;
                btnConfirm = _uiRatingTmp.btnRate;

                // Both buttons share one handler, so the first click on either removes both
                // subscriptions.
                UIEventListener.Get(btnExit.gameObject).onClick += OnCompleteListener;
                UIEventListener.Get(btnConfirm.gameObject).onClick += OnCompleteListener;
            }
        }
    }

    //完成监听
    void OnCompleteListener(GameObject button)
    {
        //移除事件监听
        UIEventListener.Get(btnExit.gameObject).onClick -= OnCompleteListener;
        UIEventListener.Get(btnConfirm.gameObject).onClick -= OnCompleteListener;
        
        //执行任务
        AchievementDetectRecord.RecordAchievement(AchievementDetectType.CompleteTeaching);
        thisControl.recycle(this);
    }
}
