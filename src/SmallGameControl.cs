/*
 * Tracks which small game the player is in, and that game's records, through static state that
 * every caller shares. An entrance trigger selects the current SmallGameIndivid, which loads its
 * saved best record from PlayerPrefs. SmallGameStart then hides every entrance, installs the
 * game's entity and resets the run counters. SmallGameFinish restores the entrances, removes the
 * entity and saves the record. During play, scores, cross times and hit counts are updated, and
 * the best values are kept in the current info object. Listeners register for enter, start,
 * complete and settlement events, which other code raises through the Implement_ methods.
 */
using UnityEngine;
using System;

public class SmallGameControl : Singleton<SmallGameControl>
{
    public delegate void SmallGameInfoDelegate(SmallGameInfoStruct smallGameInfoStruct);

    /// <summary>
    /// Score of the run in progress; the best score is kept separately in
    /// currentSmallGameInfo.PlayerScore.
    /// </summary>
    private static int currentScore;
    /// <summary>
    /// Hits counted in the current run; reset to 0 on start and restart.
    /// </summary>
    private static int currentMaxToHitTimes;
    
    /// <summary>
    /// Filled once in Awake; start, restart and finish all loop over it, so Awake must have run
    /// before any of them.
    /// </summary>
    private static SmallGameIndivid[] list_SmallGameIndivids;                              //小游戏主体
    private static SmallGameIndivid currentSmallGameIndivid;
    
    /// <summary>
    /// Refers to the current individ's own info object, so writes through it change that individ's
    /// record.
    /// </summary>
    private static SmallGameInfoStruct currentSmallGameInfo;
    private static System.Action OnSmallGameSettlement;                                    //小游戏结算
    private static SmallGameInfoDelegate OnSmallGameEnter;                                 //小游戏进入
    private static SmallGameInfoDelegate OnSmallGameStart;                                 //小游戏开始
    private static SmallGameInfoDelegate OnSmallGameComplete;                              //小游戏完成

    /// <summary>
    /// Time of the current attempt; float.MaxValue means no time has been set yet.
    /// </summary>
    private static float currentPlayerCrossTime = float.MaxValue;

    #region 破坏
    //添加分数
    public static void AddSmallGameCurrentScore (int addScore)
    {
        currentScore += addScore;
        // Offers the new total as a best score: with a best of 40, a run total of 25 leaves 40,
        // while a run total of 45 raises it to 45.
        SetScore(currentScore);
    }
    //返回为0
    public static void ReturnToZeroCurrentScore ()
    {
        // Clears only the run score; the stored best in the info object is kept.
        currentScore = 0;
    }
    //当前分数
    public static int GetCurrentScore ()
    {
        return currentScore;
    }

    //单个分数
    public static void SetScore(int score)
    {
        // Keeps the higher of the stored best and the given score, so a lower score never lowers
        // the record.
        currentSmallGameInfo.PlayerScore = currentSmallGameInfo.PlayerScore <= score ? score : currentSmallGameInfo.PlayerScore;
    }
    
    public static int GetPlayerScore()
    {
        return currentSmallGameInfo.PlayerScore;
    }
    #endregion

    #region 试车
    public static void ReturnToMaxPlayerCrossTime()
    {
        currentPlayerCrossTime = float.MaxValue;
        
    }
    public static void SetCurrentPlayerCrossTime(float time)
    {
        currentPlayerCrossTime = time;
        SetPlayerCrossTime(currentPlayerCrossTime);
    }
    public static float GetCurrentPlayerCrossTime()
    {
        return currentPlayerCrossTime;
    }
    //设置通关时间
    public static void SetPlayerCrossTime(float _TrialCrossTime)
    {
        // Keeps the lower time, since a shorter cross time is better: with a best of 32.5, a new
        // 30 gives 30 and a new 35 leaves 32.5.
        currentSmallGameInfo.PlayerCrossTime = currentSmallGameInfo.PlayerCrossTime <= _TrialCrossTime ? currentSmallGameInfo.PlayerCrossTime : _TrialCrossTime;
    }
    
    public static float GetPlayerCrossTime()
    {
        return currentSmallGameInfo.PlayerCrossTime;
    }
    #endregion

    #region 
    private static void ReturnToZeroMaxToHitTimes()
    {
        currentMaxToHitTimes = 0;
    }
    public static void AddToHitTimes()
    {
        currentMaxToHitTimes++;
    }
    public static int GetRemainToHitTimes()
    {
        // Allowed hits minus hits taken, clamped between zero and the maximum: with 10 allowed, 3
        // hits leave 7 and 12 hits leave 0.
        return Mathf.Clamp(currentSmallGameInfo.SafeDrivingMaxToHitTimes - currentMaxToHitTimes, 0, currentSmallGameInfo.SafeDrivingMaxToHitTimes);
    }

    
    public static int GetSafeDrivingMaxToHitTimes()
    {
        // Returns 0 when no small game has been selected yet.
        if (null != currentSmallGameInfo)
            return currentSmallGameInfo.SafeDrivingMaxToHitTimes;
        else
            return 0;
    }
    #endregion

    //当前小游戏
    public static void SetCurrentSmallGameIndivid (SmallGameIndivid newSmallGameIndivid)
    {
        currentSmallGameIndivid = newSmallGameIndivid;
        
        // The info object is taken by reference, so the record loaded next is written into the
        // individ's own SmallGameInfoStruct.
        currentSmallGameInfo = newSmallGameIndivid.smallGameInfoStruct;
        
        ReadSmallGameData();
    }
    //当前小游戏信息
    public static SmallGameInfoStruct GetCurrentSmallGameInfo ()
    {
        return currentSmallGameInfo;
    }

    //获取当前小游戏玩家点
    public static TrialPlayerPathPionts GetCurrentTrialPlayerPathPionts ()
    {
        // Reads from the installed entity, so it needs a current individ whose entity has been
        // installed and not yet removed.
        return currentSmallGameIndivid.m_entity.trialPlayerPathPionts;
    }
    //获取当前安全驾驶ai组件
    public static AISafeDriving GetCurrentAISafeDriving()
    {
        return currentSmallGameIndivid.m_entity.aiSafeDriving;
    }
    //设置当前小游戏玩家路径点的状态
    public static void SetCurrentTrialPlayerPathPionts (int currentPathPionts)
    {
        // Searches the individ's children, so it reaches path points inside the installed entity;
        // nothing happens if there are none.
        TrialPlayerPathPionts tpp = currentSmallGameIndivid.transform.GetComponentInChildren<TrialPlayerPathPionts>();
        if (null != tpp)
            tpp.OpenNextPathPoints(currentPathPionts);
    }
    //获取当前小游戏相机点
    public static TrialCameraPathPionts GetCurrentTrialCameraPathPionts ()
    {
        if (null != currentSmallGameIndivid)
            return currentSmallGameIndivid.transform.GetComponentInChildren<TrialCameraPathPionts>();
        return null;
    }


    //保存当前小游戏记录
    private static void SaveSmallGameData()
    {
        if (null == currentSmallGameInfo)
            return;
        // The key is the type name followed by the level, so Destruction at level 1 gives
        // Destruction1 and each type and level keeps its own record.
        string key = string.Empty + currentSmallGameInfo.smallGameType + currentSmallGameInfo.smallGameLevel;
        // Destruction stores its best score as an int; Trial and SafeDriving store their best
        // cross time as a float.
        switch (currentSmallGameInfo.smallGameType)
        {
            case SmallGameType.Destruction:
                PlayerPrefs.SetInt(key, currentSmallGameInfo.PlayerScore);
                break;
            case SmallGameType.Trial:
            case SmallGameType.SafeDriving:
                PlayerPrefs.SetFloat(key, currentSmallGameInfo.PlayerCrossTime);
                break;
            default:
                Debug.Log("SmallGameControl SaveSmallGameData !!!");
                break;
        }
    }
    //读取当前小游戏记录
    private static void ReadSmallGameData()
    {
        if (null == currentSmallGameInfo)
            return;
        string key = string.Empty + currentSmallGameInfo.smallGameType + currentSmallGameInfo.smallGameLevel;
        switch (currentSmallGameInfo.smallGameType)
        {
            case SmallGameType.Destruction:
                currentSmallGameInfo.PlayerScore = PlayerPrefs.GetInt(key, 0);
                break;
            case SmallGameType.Trial:
            case SmallGameType.SafeDriving:
                // An unsaved level reads as float.MaxValue, so the first real time becomes the
                // record.
                currentSmallGameInfo.PlayerCrossTime = PlayerPrefs.GetFloat(key, float.MaxValue);
                break;
            default:
                Debug.Log("SmallGameControl ReadSmallGameData !!!");
                break;
        }
    }

    //开始当前小游戏
    public static void SmallGameStart()
    {
        int count = list_SmallGameIndivids.Length;
        // Entrances are hidden during play so their triggers cannot switch the current game
        // mid-run.
        for (int i = 0; i < count; i++)
            list_SmallGameIndivids[i].setActiveEntrance(false);
        currentSmallGameIndivid.InstallEntity();
        // Counters are reset after installing; the best records in the info object stay as they
        // are.
        ReturnToZeroCurrentScore();
        ReturnToMaxPlayerCrossTime();

        ReturnToZeroMaxToHitTimes();
    }
    //重新开始当前游戏
    public static void SmallGameRestart()
    {
        int count = list_SmallGameIndivids.Length;
        for (int i = 0; i < count; i++)
            list_SmallGameIndivids[i].setActiveEntrance(false);
        currentSmallGameIndivid.InstallEntity();                          //主体安装
        ReturnToZeroCurrentScore();
        ReturnToMaxPlayerCrossTime();
        ReturnToZeroMaxToHitTimes();
    }
    //结束当前游戏
    public static void SmallGameFinish()
    {
        int count = list_SmallGameIndivids.Length;
        for (int i = 0; i < count; i++)
            list_SmallGameIndivids[i].setActiveEntrance(true);
        // The entity is destroyed, so a later start builds a fresh one from the prefab.
        currentSmallGameIndivid.UninstallEntity();                        //主体卸载
        // Saves the best value this game type uses, under the same key ReadSmallGameData reads.
        SaveSmallGameData();                                             //数据储存
    }

    void Awake()
    {
        list_SmallGameIndivids = this.gameObject.GetComponentsInChildren<SmallGameIndivid>();
    }

    #region 事件
    public static void RegisterOnSmallGameSettlementListener (Action listener)
    {
        OnSmallGameSettlement += listener;
    }
    public static void UnRegisterOnSmallGameSettlementListener(Action listener)
    {
        OnSmallGameSettlement -= listener;
    }
    
    public static void RegisterOnSmallGameEnterListener (SmallGameInfoDelegate listener)
    {
        OnSmallGameEnter += listener;
    }
    public static void UnRegisterOnSmallGameEnterListener (SmallGameInfoDelegate listener)
    {
        OnSmallGameEnter -= listener;
    }

    public static void RegisterOnSmallGameStartListener (SmallGameInfoDelegate listener)
    {
        OnSmallGameStart += listener;
    }
    public static void UnRegisterOnSmallGameStartListener (SmallGameInfoDelegate listener)
    {
        OnSmallGameStart -= listener;
    }

    public static void RegisterOnSmallGameCompleteListener(SmallGameInfoDelegate listener)
    {
        OnSmallGameComplete += listener;
    }
    public static void UnRegisterOnSmallGameCompleteListener(SmallGameInfoDelegate listener)
    {
        OnSmallGameComplete -= listener;
    }
    //触发小游戏进入记事件
    public static void Implement_OnSmallGameEnter ()
    {
        // Skipped when no listener is registered; listeners receive the current info, which is
        // null if no game has been selected.
        if (null != OnSmallGameEnter)
            OnSmallGameEnter(currentSmallGameInfo);
    }
    //触发游戏开始事件
    public static void Implement_OnSmallGameStart ()
    {
        if (null != OnSmallGameStart)
            OnSmallGameStart(currentSmallGameInfo);
    }
    //触发游戏完成事件
    public static void Implement_OnSmallGameComplete()
    {
        if (null != OnSmallGameComplete)
            OnSmallGameComplete(currentSmallGameInfo);
    }

    public static void Implement_OnSmallGameSettlement ()
    {
        if (null != OnSmallGameSettlement)
            OnSmallGameSettlement();
    }

    public static bool EvaluateCurrentSmallGame ()
    {
        bool isSuccess = false;
        switch (GetCurrentSmallGameInfo().smallGameType)
        {
            case SmallGameType.Destruction:
                // Compares the run score, not the best: with requirementCount 30, a score of 30
                // passes and 29 fails.
                isSuccess = (GetCurrentScore() >= GetCurrentSmallGameInfo().requirementCount) ? true : false;
                break;
            case SmallGameType.Trial:
                // A trial counts as passed whatever the time.
                isSuccess = true;
                break;
            case SmallGameType.SafeDriving:
                // Passes while at least one hit remains: with 10 allowed, 9 hits pass and 10 fail.
                isSuccess = (GetRemainToHitTimes() > 0) ? true : false;
                break;
            // Any other type reports failure.
            default:
                break;
        }
        return isSuccess;
    }
    public static void GetSmallGameReward ()
    {
        if (currentSmallGameInfo.smallGameType == SmallGameType.Destruction)
        {
            // Destruction pays per point scored in the run: 1000 gold times 25 points gives 25000.
            PlayerPossessData.AddMoneyNum(MoneyType.Gold, GetCurrentSmallGameInfo().rewardGoldNum * GetCurrentScore());
        }
        else
            PlayerPossessData.AddMoneyNum(MoneyType.Gold, GetCurrentSmallGameInfo().rewardGoldNum);
    }
    #endregion
}
