/*
 * Supplies a comparison that orders achievement rows in a UIGrid, plus a Reposition override that
 * only defers the work or initializes the grid.
 */
using UnityEngine;

/// <summary>
/// 成就排序
/// </summary>
public class AchievementUIGrid : UIGrid
{
    public static int SortAchievement(Transform a, Transform b)
    {
        AchievementSingle as1 = a.GetComponent<AchievementSingle> ();
        AchievementSingle as2 = b.GetComponent<AchievementSingle> ();
        // If either transform lacks an AchievementSingle, the two rows are ordered by object name
        // alone.
        if (null != as1 && null != as2) {
            //按照成就状态排序
            if (as1.achevementState < as2.achevementState) {
                return 1;
            } else if (as1.achevementState > as2.achevementState) {
                return -1;
            } else {
                // 完成进度
                if (as1.GetStatusRatio() < as2.GetStatusRatio()) {
                    return 1;
                } else if (as1.GetStatusRatio() > as2.GetStatusRatio()) {
                    return -1;
                } else {
                    return string.Compare (a.name, b.name);
                }
            }
        } else {
            return string.Compare (a.name, b.name);
        }
    }

    [ContextMenu("Execute")]
    public virtual void Reposition () {
        // If we haven't been initialized yet, don't do anything
        if (Application.isPlaying && !mInitDone && NGUITools.GetActive(this)) {
            // While playing, and before initialization on an active grid, this only flags a
            // pending reposition and returns.
            mReposition = true;
            return;
        }

        // Cache the initial values just to be sure
        if (!mInitDone) Init();
    }
}
