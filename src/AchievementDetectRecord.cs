/*
 * Records a detect achievement only while it is still incomplete, so repeated triggers neither
 * re-save nor re-show it.
 */
using UnityEngine;

/// <summary>
///   检测类型成就记录类
/// </summary>
public static class AchievementDetectRecord
{		
	public static void RecordAchievement(AchievementDetectType detectType)
	{
		if (!AchievementManage.CheckDetectCompleteState(detectType)) {
			AchievementManage.RecordAchievementDetect(detectType);
		}
	}
}
