/*
 * Holds the completion and reward-claimed flags for every achievement row in arrays indexed by
 * 0-based row, saved in PlayerPrefs under keys ending in the 1-based row number. Init must run
 * after AchievementData.Init: it loads the flags, maps each detect type to its row, and registers
 * per statistics type a comparison delegate and a progress getter before initialising
 * AchievementStatisicsRecord. Checkers report progress through RecordAchievementDetect and
 * RecordAchievementStatistics, which set and save flags and raise the in-game popup; the UI reads
 * progress and claims rewards through GetAchievementStatus and GetAchievementReward.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
///   成就管理类
/// </summary>
public static class AchievementManage
{
	/// <summary>
	/// Starts at 50 to size the arrays below; Init then replaces it with the loaded row count,
	/// which bounds every loop here.
	/// </summary>
	static int AchievementCount = 50;
	public static int[] AchievementCompleteState = new int[AchievementCount]; //成就完成状态
	public static int[] AchievementGetState = new int[AchievementCount]; //成就完成后是否领取了奖励状态
	/// <summary>
	/// Detect type to 0-based row index, filled in Init from the Detect rows.
	/// </summary>
	static Dictionary<AchievementDetectType, int> mapDetect = new Dictionary<AchievementDetectType, int>();
	/// <summary>
	/// Per statistics type, the test of a current value against a row's target; the next map holds
	/// the getter for the current progress value.
	/// </summary>
	static Dictionary<AchievementStatisticsType, BoolDelegate> mapStatistics = new Dictionary<AchievementStatisticsType, BoolDelegate>();
	static Dictionary<AchievementStatisticsType, IntDelegate> mapStatisticsStatus = new Dictionary<AchievementStatisticsType, IntDelegate>();
	
	public static void Init()
	{	
		string tempKeyPass = string.Empty; 
		List<AchievementStruct> data = AchievementData.GetAchievementData();
		AchievementCount = data.Count;
		// PlayerPrefs.GetInt returns 0 for keys never written, so a fresh install starts with
		// every achievement incomplete and unclaimed.
		for (int i = 0; i < AchievementCount; i++) {
			tempKeyPass = "ACHIEVEMENTCOMPLETESTATE" + (i + 1);
			AchievementCompleteState [i] = PlayerPrefs.GetInt(tempKeyPass, 0);
			tempKeyPass = "ACHIEVEMENTGETSTATE" + (i + 1);
			AchievementGetState [i] = PlayerPrefs.GetInt(tempKeyPass, 0);
			if (data [i].achievementType == AchievementType.Detect) {
				// Dictionary.Add throws ArgumentException if two Detect rows share a detect type,
				// and the Add calls below throw if Init runs a second time.
				mapDetect.Add(data [i].detectType, i);
			}
		}
		
		mapStatistics.Add(AchievementStatisticsType.StayAirTime, StatisticsType.StayAirTime_CheckCompleteState);
		mapStatistics.Add(AchievementStatisticsType.MaxSpeed, StatisticsType.MaxSpeed_CheckCompleteState);
		mapStatistics.Add(AchievementStatisticsType.HitFireHydrant, StatisticsType.HitFireHydrant_CheckCompleteState);
		mapStatistics.Add(AchievementStatisticsType.HitTelegraphPole, StatisticsType.HitTelegraphPole_CheckCompleteState);
		mapStatistics.Add(AchievementStatisticsType.PowerUpgrade, StatisticsType.PowerUpgrade_CheckCompleteState);
		mapStatistics.Add(AchievementStatisticsType.ControlUpgrade, StatisticsType.ControlUpgrade_CheckCompleteState);
		mapStatistics.Add(AchievementStatisticsType.BrakeUpgrade, StatisticsType.BrakeUpgrade_CheckCompleteState);
		mapStatistics.Add(AchievementStatisticsType.AcquireTreasureBox, StatisticsType.AcquireTreasureBox_CheckCompleteState);
		mapStatistics.Add(AchievementStatisticsType.GoldNum, StatisticsType.GoldNum_CheckCompleteState);
		mapStatistics.Add(AchievementStatisticsType.CloseAssist_120KMP_Time, StatisticsType.CloseAssist_120KMP_Time_CheckCompleteState);
		mapStatistics.Add(AchievementStatisticsType.CompleteDestrution, StatisticsType.CompleteDestrution_CheckCompleteState);
		mapStatistics.Add(AchievementStatisticsType.CompleteSafeDriving, StatisticsType.CompleteSafeDriving_CheckCompleteState);
		mapStatistics.Add(AchievementStatisticsType.CompleteTrial, StatisticsType.CompleteTrial_CheckCompleteState);
		mapStatistics.Add(AchievementStatisticsType.InTrialUseTrailer, StatisticsType.InTrialUseTrailer_CheckCompleteState);
		mapStatistics.Add(AchievementStatisticsType.PossessCarNumber, StatisticsType.PossessCarNumber_CheckCompleteState);
		mapStatistics.Add(AchievementStatisticsType.DrivingTime, StatisticsType.DrivingTime_CheckCompleteState);
		
		mapStatisticsStatus.Add(AchievementStatisticsType.StayAirTime, AchievementStatisicsRecord.GetStayAirTime);
		mapStatisticsStatus.Add(AchievementStatisticsType.MaxSpeed, AchievementStatisicsRecord.GetMaxSpeed);
		mapStatisticsStatus.Add(AchievementStatisticsType.HitFireHydrant, AchievementStatisicsRecord.GetHitFireHydrantNum);
		mapStatisticsStatus.Add(AchievementStatisticsType.HitTelegraphPole, AchievementStatisicsRecord.GetHitTelegraphPoleNum);
		mapStatisticsStatus.Add(AchievementStatisticsType.PowerUpgrade, AchievementStatisicsRecord.GetPowerUpgradeNum);
		mapStatisticsStatus.Add(AchievementStatisticsType.ControlUpgrade, AchievementStatisicsRecord.GetControlUpgradeNum);
		mapStatisticsStatus.Add(AchievementStatisticsType.BrakeUpgrade, AchievementStatisicsRecord.GetBrakeUpgradeNum);
		mapStatisticsStatus.Add(AchievementStatisticsType.AcquireTreasureBox, AchievementStatisicsRecord.GetAcquireTreasureBoxNum);
		mapStatisticsStatus.Add(AchievementStatisticsType.GoldNum, AchievementStatisicsRecord.GetAchievementGoldNum);
		mapStatisticsStatus.Add(AchievementStatisticsType.CloseAssist_120KMP_Time, AchievementStatisicsRecord.GetCloseAssist_120KMP_Time);
		mapStatisticsStatus.Add(AchievementStatisticsType.CompleteDestrution, AchievementStatisicsRecord.GetCompleteDestrutionNum);
		mapStatisticsStatus.Add(AchievementStatisticsType.CompleteSafeDriving, AchievementStatisicsRecord.GetCompleteSafeDrivingNum);
		mapStatisticsStatus.Add(AchievementStatisticsType.CompleteTrial, AchievementStatisicsRecord.GetCompleteTrialNum);
		mapStatisticsStatus.Add(AchievementStatisticsType.InTrialUseTrailer, AchievementStatisicsRecord.GetInTrialUseTrailerNum);
		mapStatisticsStatus.Add(AchievementStatisticsType.PossessCarNumber, AchievementStatisicsRecord.GetPossessCarNumber);
		mapStatisticsStatus.Add(AchievementStatisticsType.DrivingTime, AchievementStatisicsRecord.GetDrivingTime);
		
		AchievementStatisicsRecord.Init();
	}
	
	/// <summary>
	/// 记录检测类型成就达成状态	
	/// </summary>
	public static void RecordAchievementDetect(AchievementDetectType detectType)
	{
		// The row index is 0-based while the saved key and popup ID are 1-based: the detect row at
		// index 4 writes ACHIEVEMENTCOMPLETESTATE5 and shows achievement 5.
		int achievementID = mapDetect [detectType];
		AchievementCompleteState [achievementID] = 1;
		PlayerPrefs.SetInt("ACHIEVEMENTCOMPLETESTATE" + (achievementID + 1), AchievementCompleteState [achievementID]);
		// The popup appears only while a UIPlay instance exists; the completion flag is saved
		// either way.
		if(null!=Singleton<UIPlay>.Instance)
		{
			Singleton<UIEffect>.Instance.uiEffectAchievement.setShowAchievement(achievementID + 1);
		}
	}
	/// <summary>
	/// 记录统计类型成就达成状态		
	/// </summary>
	public static void RecordAchievementStatistics(AchievementStatisticsType statisticsType, float currentValue)
	{
		// Several rows can share one statistics type with different targets; each still-incomplete
		// row is tested separately, so one report can complete several tiers, while rows already
		// complete are skipped and never reset.
		for (int i = 0; i < AchievementCount; i++) {
			if (AchievementData.Data_Achievements [i].achievementType == AchievementType.Statistics && AchievementData.Data_Achievements [i].statisticsType == statisticsType && AchievementCompleteState [i] == 0) {
				bool tempBool = mapStatistics [statisticsType](AchievementData.Data_Achievements [i].targetValue, currentValue);
				// The flag is rewritten and saved for every incomplete matching row, as 0 or 1,
				// while the popup fires only for rows that pass.
				AchievementCompleteState [i] = tempBool ? 1 : 0;
				PlayerPrefs.SetInt("ACHIEVEMENTCOMPLETESTATE" + (i + 1), AchievementCompleteState [i]);
				if(tempBool)
				{
					if(null!=Singleton<UIPlay>.Instance)
					{
						Singleton<UIEffect>.Instance.uiEffectAchievement.setShowAchievement(AchievementData.Data_Achievements [i].achievementID);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// 检测检测类型成就是否达成
	/// </summary>
	public static bool CheckDetectCompleteState(AchievementDetectType detectType)
	{
		// An unmapped detect type makes the dictionary indexer throw KeyNotFoundException.
		return AchievementCompleteState [mapDetect [detectType]] == 1;
	}
	/// <summary>
	/// 检测统计类型成就是否达成
	/// </summary>
	public static bool CheckStatisticsCompleteState(AchievementStatisticsType statisticsType)
	{
		// Returns false on the first matching incomplete row; when all matching rows are complete,
		// or no row has this type, the result is true.
		for (int i = 0; i < AchievementCount; i++) {
			if (AchievementData.Data_Achievements [i].achievementType == AchievementType.Statistics && AchievementData.Data_Achievements [i].statisticsType == statisticsType && AchievementCompleteState [i] == 0) {
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// 领取成就奖励
	/// </summary>
	public static void GetAchievementReward(int achievementID)
	{
		// IDs are 1-based; out-of-range IDs are logged and ignored. The claimed flag is set and
		// saved before the reward is granted, and callers decide whether the achievement is
		// claimable, as AchievementSingle does with its Unreceived state.
		if (achievementID < 1 || achievementID > AchievementCount) {
			Debug.LogError("GetAchievementReward error");
			return;
		}
		AchievementGetState [achievementID - 1] = 1;
		PlayerPrefs.SetInt("ACHIEVEMENTGETSTATE" + achievementID, AchievementGetState [achievementID - 1]);
		
		// Which reward fields apply depends on the row's gift type; any other gift type grants
		// nothing and logs an error.
		switch (AchievementData.Data_Achievements [achievementID - 1].giftType) {
		case GiftType.Money:
			PlayerPossessData.AddMoneyNum(AchievementData.Data_Achievements [achievementID - 1].moneyType, AchievementData.Data_Achievements [achievementID - 1].moneyNum);
			break;
		case GiftType.CarPoint:
			PlayerPossessData.AddCarTypePoints(AchievementData.Data_Achievements [achievementID - 1].carType, AchievementData.Data_Achievements [achievementID - 1].carTypePoints);
			break;
		case GiftType.TechnologyPoint:
			PlayerPossessData.AddTechnologyPoints(AchievementData.Data_Achievements [achievementID - 1].technologyPointType, AchievementData.Data_Achievements [achievementID - 1].technologyPoints);
			break;
		default:
			Debug.LogError("GetAchievementReward error");
			break;
		}
	}
	/// <summary>
	/// 获取成就当前状态（统计类型专用）
	/// </summary>
	public static int GetAchievementStatus(int achievementID)
	{
		// The ID goes through GetAchievementStruct, so it is clamped; Detect rows report 0
		// progress and Statistics rows call the getter registered in Init for their type.
		AchievementStruct tempStruct = AchievementData.GetAchievementStruct(achievementID);
		if (tempStruct.achievementType == AchievementType.Detect) {
			return 0;
		}
		return mapStatisticsStatus [tempStruct.statisticsType]();
	}
	/// <summary>
	/// 检查是否有成就达成
	/// </summary>
	public static bool CheckNewAchievementCompleteState()
	{
		// True as soon as one row is complete but its reward is unclaimed.
		bool tempBool = false;
		for (int i = 0; i < AchievementCount; i++) {
			if (AchievementCompleteState [i] == 1 && AchievementGetState [i] == 0) {
				tempBool = true;
				break;
			}
		}
		return tempBool;
	}
	
	/// <summary>
	/// Writes every flag pair back to PlayerPrefs under the same 1-based keys that Init reads.
	/// </summary>
	private static void SaveData()
	{	
		string tempKeyPass = string.Empty;
		for (int i = 0; i < AchievementCount; i++) {
			tempKeyPass = "ACHIEVEMENTCOMPLETESTATE" + (i + 1);
			PlayerPrefs.SetInt(tempKeyPass, AchievementCompleteState [i]);
			tempKeyPass = "ACHIEVEMENTGETSTATE" + (i + 1);
			PlayerPrefs.SetInt(tempKeyPass, AchievementGetState [i]);
		}
	}
	
	
	/// <summary>
	/// Takes a row's target and the current value and returns whether the target counts as reached.
	/// </summary>
	public delegate bool BoolDelegate(float targetValue, float currentValue);
	
	/// <summary>
	/// Returns the current progress value for one statistics type.
	/// </summary>
	public delegate int IntDelegate();
}
