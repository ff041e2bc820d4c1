/*
 * Tracks gold: on init it subscribes to player money changes, pushes the current gold total to the
 * statistics record on each change, and unsubscribes on destroy.
 */
using UnityEngine;

/// <summary>
/// Param info : 获得金币数量
/// </summary>
public class AchievementGoldNum : AchievementCheck
{			

	protected override void InitAwake ()
	{
		PlayerPossessData.RegisterOnMoneyChangeListener(OnAchievementGoldNumListener);
	}

	void OnDestroy ()
	{
		PlayerPossessData.UnRegisterOnMoneyChangeListener(OnAchievementGoldNumListener);
	}

	void OnAchievementGoldNumListener ()
	{
		AchievementStatisicsRecord.SetAchievementGoldNum(PlayerPossessData.GetMoneyNum(MoneyType.Gold));
	}
}
