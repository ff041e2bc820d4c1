/*
 * Shows the result panel of a finished small game. On enable it reads the current game info,
 * evaluates success, pays the reward when the game succeeded and fills the labels. Retry, exit and
 * Esc (which acts as exit) all resume the game and hide the panel through SpecialEffectControl.
 * Retry then restarts the game and opens the start panel, while exit shows the play UI and
 * finishes the game. Both handlers ignore clicks while the panel is still hiding.
 */
using UnityEngine;

/// <summary>
/// 小游戏结算界面: 成功/失败, 本次成绩和最好记录, 奖励; 重新开始或返回自由驾驶.
/// </summary>
public class UISmallGameDecision : UISpecialEffectUser
{
    public UILabel labTitle;                               //小游戏名
    public UILabel labResult;                              //SUCCESS / FAIL
    public UILabel labScore;                               //本次分数或时间
    public UILabel labRecord;                              //最好记录
    public UILabel labReward;                              //奖励金币
    public UIButton btnRetry;
    public UIButton btnExit;

    private UIControl m_uiControl;

    void Awake()
    {
        // Awake runs before the first OnEnable, so this is set before OnEnable registers the Esc
        // listener on it; OnDisable removes the listener from the same instance.
        m_uiControl = gameObject.GetComponentInParent<UIControl>();
        UIEventListener.Get(btnRetry.gameObject).onClick += OnClickRetry;
        UIEventListener.Get(btnExit.gameObject).onClick += OnClickExit;
    }

    void OnEnable()
    {
        m_uiControl.RegisterOnEscListener(OnClickEsc);
        SetResult();
    }

    void OnDisable()
    {
        m_uiControl.UnRegisterOnEscListener(OnClickEsc);
    }

    void OnClickEsc()
    {
        OnClickExit(null);
    }

    //结算: 成功时领取奖励
    private void SetResult()
    {
        SmallGameInfoStruct info = SmallGameControl.GetCurrentSmallGameInfo();
        bool isSuccess = SmallGameControl.EvaluateCurrentSmallGame();
        int reward = 0;
        if (isSuccess)
        {
            // The reward shown is the gold difference around GetSmallGameReward: 1200 before and
            // 1500 after gives 300. On failure it stays 0.
            int gold = PlayerPossessData.GetMoneyNum(MoneyType.Gold);
            SmallGameControl.GetSmallGameReward();
            reward = PlayerPossessData.GetMoneyNum(MoneyType.Gold) - gold;
            SmallGameControl.Implement_OnSmallGameComplete();
        }

        labTitle.text = info.smallGameName;
        labResult.text = isSuccess ? "SUCCESS" : "FAIL";
        labReward.text = string.Empty + reward;
        // Destruction games show scores; every other type shows crossing times.
        if (info.smallGameType == SmallGameType.Destruction)
        {
            labScore.text = string.Empty + SmallGameControl.GetCurrentScore();
            labRecord.text = string.Empty + SmallGameControl.GetPlayerScore();
        }
        else
        {
            labScore.text = TimeToString(SmallGameControl.GetCurrentPlayerCrossTime());
            labRecord.text = TimeToString(SmallGameControl.GetPlayerCrossTime());
        }
    }

    private string TimeToString(float time)
    {
        // Formats seconds as minutes:seconds:milliseconds, so 75.25 gives "1:15:250".
        return string.Format("{0:0}:{1:00}:{2:000}", (int)time / 60, (int)time % 60, (int)((time - (int)time) * 1000f));
    }

    //重新开始: 车回到起点, 再次倒计时
    void OnClickRetry(GameObject button)
    {
        if (isHideState)
            return;
        SpecialEffectControl.SetActive(gameObject, false);
        Singleton<GameControl>.Instance.setResume();
        Singleton<GameControl>.Instance.RestartSmallGame();
        m_uiControl.createSmallGameStart();
    }

    //返回自由驾驶
    void OnClickExit(GameObject button)
    {
        if (isHideState)
            return;
        SpecialEffectControl.SetActive(gameObject, false);
        Singleton<GameControl>.Instance.setResume();
        Singleton<UIPlay>.Instance.setActive(true);
        Singleton<GameControl>.Instance.FinishSmallGame();
    }
}
