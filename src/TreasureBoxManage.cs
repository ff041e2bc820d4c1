/*
 * Tracks MaxTreasureBoxNum box slots, the one box being unlocked, and its unlock timer. A box
 * picked up in a map goes into the first free slot, and its map point is marked as picked. Setting
 * a box as current starts a timer from server time; speed-ups shorten it and the remaining time
 * never drops below zero. Opening hands the grade to TreasureBoxOpenManage, clears the current box
 * and notifies listeners. Slot grades, the current grade, start time and speed-up total are
 * written to PlayerPrefs on each change and read back by Init.
 */
using UnityEngine;

/// <summary>
/// 宝箱管理
/// The player's box slots, the box being unlocked (currentTreasureBox) and its timer.
/// Timers run on TimeManage.GetServerTime() seconds; everything is kept in PlayerPrefs.
/// </summary>
public static class TreasureBoxManage
{
    public delegate void VoidDelegateGrade(TreasureBoxGrade grade, Vector3 position, int group);
    public delegate void GradeDelegate(TreasureBoxGrade grade);

    private static System.Action OnChangeTreasureBoxNum;     //宝箱数目改变
    private static VoidDelegateGrade OnGetTreasureBox;       //捡到宝箱
    private static GradeDelegate OnOpenTreasureBox;          //打开宝箱

    //宝箱位数目 (与 UIEffectTip.tipTreasureBox 的提示一致)
    public static int MaxTreasureBoxNum = 5;

    //开启时间(秒)
    public static long GreenTreasureBoxTime = 15 * 60;
    public static long YellowTreasureBoxTime = 3 * 3600;
    public static long RedTreasureBoxTime = 8 * 3600;
    //新手教学中的开启时间(秒)
    public static long TutorialTreasureBoxTime = 10;

    //自己拥有的宝箱, grade 为 NULL 表示空位
    public static TreasureBoxStruct[] m_treasureBoxs = new TreasureBoxStruct[MaxTreasureBoxNum];
    //正在开启的宝箱, grade 为 NULL 表示没有
    public static TreasureBoxStruct currentTreasureBox = new TreasureBoxStruct();
    //已有宝箱数目 (非空位)
    public static int hasTreasureBoxNum
    {
        // Counted afresh on each read by scanning every slot.
        get
        {
            int num = 0;
            for (int i = 0; i < MaxTreasureBoxNum; i++)
            {
                if (TreasureBoxGrade.NULL != m_treasureBoxs[i].grade)
                    num++;
            }
            return num;
        }
    }

    /// <summary>
    /// In server-time seconds; together with the speed-up total it decides when the current box
    /// opens.
    /// </summary>
    private static long currentTreasureBoxStartTime = 0;    //开始开启的时间
    private static long currentTreasureBoxReduceTime = 0;   //已加速的时间

    //初始化 (由 GameData.Init 调用)
    public static void Init()
    {
        for (int i = 0; i < MaxTreasureBoxNum; i++)
        {
            m_treasureBoxs[i] = new TreasureBoxStruct((TreasureBoxGrade)PlayerPrefs.GetInt("MYTREASUREBOX_" + (i + 1), 0));
        }
        currentTreasureBox = new TreasureBoxStruct((TreasureBoxGrade)PlayerPrefs.GetInt("CURRENTTREASUREBOX", 0));
        // Kept as strings because PlayerPrefs has no long setter; a missing key parses as "0".
        currentTreasureBoxStartTime = long.Parse(PlayerPrefs.GetString("CURRENTTREASUREBOXSTARTTIME", "0"));
        currentTreasureBoxReduceTime = long.Parse(PlayerPrefs.GetString("CURRENTTREASUREBOXREDUCETIME", "0"));
    }

    //当前宝箱是否可以打开
    public static bool IsCurrentTreasureBoxState
    {
        get
        {
            if (TreasureBoxGrade.NULL == currentTreasureBox.grade)
            {
                return false;
            }
            // During the tutorial, the 10-second length replaces the grade's own length.
            long remainTime = TutorialManage.GetTutorialOperationState() ? GetTutorialTreasureBoxRemainTime() : GetTreasureBoxRemainTime();
            return remainTime <= 0;
        }
    }

    //当前宝箱剩余时间(秒)
    public static long GetTreasureBoxRemainTime()
    {
        long boxTime = 0;
        // Any grade other than green, yellow or red, including NULL, counts as no wait.
        switch (currentTreasureBox.grade)
        {
            case TreasureBoxGrade.Green:
                boxTime = GreenTreasureBoxTime;
                break;
            case TreasureBoxGrade.Yellow:
                boxTime = YellowTreasureBoxTime;
                break;
            case TreasureBoxGrade.Red:
                boxTime = RedTreasureBoxTime;
                break;
            default:
                return 0;
        }
        return GetRemainTime(boxTime);
    }

    //新手教学中当前宝箱剩余时间(秒)
    public static long GetTutorialTreasureBoxRemainTime()
    {
        if (TreasureBoxGrade.NULL == currentTreasureBox.grade)
        {
            return 0;
        }
        return GetRemainTime(TutorialTreasureBoxTime);
    }

    static long GetRemainTime(long boxTime)
    {
        // Example: start 1000, green 900, speed-up 300 and now 1500 give 1000 + 900 - 300 - 1500 =
        // 100 seconds. Once past the end, the result is held at 0.
        long remainTime = currentTreasureBoxStartTime + boxTime - currentTreasureBoxReduceTime - TimeManage.GetServerTime();
        return remainTime > 0 ? remainTime : 0;
    }

    //宝箱位是否已满
    public static bool IsFullMyreasureBox()
    {
        return hasTreasureBoxNum >= MaxTreasureBoxNum;
    }

    //捡到宝箱, 放入第一个空位
    public static void AddMyTreasureBox(TreasureBoxGrade grade, Vector3 position, int group)
    {
        // With every slot taken, the loop finds nothing and the box is dropped: the map point
        // stays unpicked and no listener runs.
        for (int i = 0; i < MaxTreasureBoxNum; i++)
        {
            if (TreasureBoxGrade.NULL == m_treasureBoxs[i].grade)
            {
                SetMyTreasureBox(i, grade);

                //记录场景中的宝箱已被捡走
                TreasureBoxBrithManage.AddMyTreasureBox(grade, position, group);

                // Listeners run only after the slot and the map point are stored.
                if (null != OnGetTreasureBox)
                    OnGetTreasureBox(grade, position, group);
                if (null != OnChangeTreasureBoxNum)
                    OnChangeTreasureBoxNum();
                return;
            }
        }
    }

    //移除宝箱位上的宝箱
    public static void ReduceMyTreasureBox(int index)
    {
        // index is 0-based, while the slot's storage key uses index + 1.
        SetMyTreasureBox(index, TreasureBoxGrade.NULL);

        if (null != OnChangeTreasureBoxNum)
            OnChangeTreasureBoxNum();
    }

    static void SetMyTreasureBox(int index, TreasureBoxGrade grade)
    {
        m_treasureBoxs[index].grade = grade;
        PlayerPrefs.SetInt("MYTREASUREBOX_" + (index + 1), (int)grade);
    }

    //设置当前开启的宝箱, 开始计时
    public static void SetCurrentTreasureBox(TreasureBoxGrade grade)
    {
        currentTreasureBox.grade = grade;
        // The timer restarts from now and any earlier speed-up is dropped; the slot the box came
        // from is not touched here.
        currentTreasureBoxStartTime = TimeManage.GetServerTime();
        currentTreasureBoxReduceTime = 0;
        SaveCurrentTreasureBox();
    }

    static void SaveCurrentTreasureBox()
    {
        PlayerPrefs.SetInt("CURRENTTREASUREBOX", (int)currentTreasureBox.grade);
        PlayerPrefs.SetString("CURRENTTREASUREBOXSTARTTIME", currentTreasureBoxStartTime.ToString());
        PlayerPrefs.SetString("CURRENTTREASUREBOXREDUCETIME", currentTreasureBoxReduceTime.ToString());
    }

    //打开当前宝箱, 发放奖励
    public static void OpenCurrentTreasureBox()
    {
        TreasureBoxGrade grade = currentTreasureBox.grade;
        // Rewards are given before the current box is cleared. The grade is kept in a local
        // variable so listeners still learn which box was opened.
        TreasureBoxOpenManage.OpenTreasureBox(grade);

        currentTreasureBox.grade = TreasureBoxGrade.NULL;
        currentTreasureBoxStartTime = 0;
        currentTreasureBoxReduceTime = 0;
        SaveCurrentTreasureBox();

        if (null != OnOpenTreasureBox)
            OnOpenTreasureBox(grade);
    }

    //打开付费宝箱(钻石已由界面扣除), 按最高级宝箱发放奖励
    public static void OpenPayTreasureBox()
    {
        // Leaves the current box and its timer untouched. Listeners get NULL as the grade, which
        // tells a paid opening apart from opening the current box.
        TreasureBoxOpenManage.OpenTreasureBox(TreasureBoxGrade.Red);

        if (null != OnOpenTreasureBox)
            OnOpenTreasureBox(TreasureBoxGrade.NULL);
    }

    //加速当前宝箱(秒)
    public static void ReduceTreasureBoxTime(long reduceTime)
    {
        // No cap: a speed-up longer than the time left just makes the remaining time stay at 0.
        currentTreasureBoxReduceTime += reduceTime;
        SaveCurrentTreasureBox();
    }

    public static void RegisterChangeTreasureBoxNumListener(System.Action listener)
    {
        OnChangeTreasureBoxNum += listener;
    }

    public static void UnRegisterChangeTreasureBoxNumListener(System.Action listener)
    {
        OnChangeTreasureBoxNum -= listener;
    }

    public static void RegisterOnGetTreasureBoxListener(VoidDelegateGrade listener)
    {
        OnGetTreasureBox += listener;
    }

    public static void UnRegisterOnGetTreasureBoxListener(VoidDelegateGrade listener)
    {
        OnGetTreasureBox -= listener;
    }

    public static void RegisterOnOpenTreasureBoxListener(GradeDelegate listener)
    {
        OnOpenTreasureBox += listener;
    }

    public static void UnRegisterOnOpenTreasureBoxListener(GradeDelegate listener)
    {
        OnOpenTreasureBox -= listener;
    }
}
