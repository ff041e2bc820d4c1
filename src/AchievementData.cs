/*
 * Loads the achievement table from the text asset GameData/AchievementData in Resources into
 * Data_Achievements, a list of AchievementStruct rows read by AchievementManage and the UI. Init
 * reads the asset text, releases the asset and then calls LoadData, which turns each
 * comma-separated line into a struct. GetAchievementStruct looks a row up by its 1-based ID.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Param info : 《成就数据模块》 (单件类)
/// </summary>
public static class AchievementData
{
	private static TextAsset originFileAchievement;
	private static string originDataAchievement;
	private static string filePath = "GameData/AchievementData";
	/// <summary>
	/// Fixed number of rows parsed; the text must hold a header line plus at least this many data
	/// lines.
	/// </summary>
	static int AchievementCount = 50;
	public static List<AchievementStruct> Data_Achievements = new List<AchievementStruct>();
	
	public static void Init ()
	{		
		originFileAchievement = Resources.Load(filePath)as TextAsset;
		// If Resources.Load finds no such text asset, the text stays null and LoadData returns
		// without adding rows.
		if (null != originFileAchievement) {
			originDataAchievement = originFileAchievement.text;
		}
		Resources.UnloadAsset(originFileAchievement);
		originFileAchievement = null;
		Resources.UnloadUnusedAssets();
		GC.Collect();
		LoadData();
	}
	
	/// <summary>
	/// Creates Data队列.
	/// </summary>
	public static void LoadData ()
	{
		if (originDataAchievement == null) {
			return;
		}		
		
		string tempString = string.Empty;
		string[] filedata = originDataAchievement.Split('\n');
		// Row i comes from line i + 1, skipping the header; lines split on '\n' and fields on ','.
		// Each row needs at least 12 fields or the index access throws, and a non-numeric field
		// makes int.Parse or float.Parse throw.
		for (int i = 0; i < AchievementCount; i++) {
			tempString = filedata [i + 1];
			string[] tempstringarr = tempString.Split(',');
			if (tempString != null) {
				AchievementStruct tempAchievementStruct = new AchievementStruct();
				tempAchievementStruct.achievementID = int.Parse(tempstringarr [0]);
				tempAchievementStruct.achievementName = tempstringarr [1];
				tempAchievementStruct.describeInfo = tempstringarr [2];
				// Column 3 serves twice: 0 marks a Detect row and any other value a Statistics
				// row, and the same number is cast to the statistics type; column 4 likewise gives
				// both the detect type and the target value.
				tempAchievementStruct.achievementType = int.Parse(tempstringarr [3]) == 0 ? AchievementType.Detect : AchievementType.Statistics;
				tempAchievementStruct.detectType = (AchievementDetectType)(int.Parse(tempstringarr [4]));
				tempAchievementStruct.statisticsType = (AchievementStatisticsType)(int.Parse(tempstringarr [3]));
				tempAchievementStruct.targetValue = float.Parse(tempstringarr [4]);
				tempAchievementStruct.giftType = (GiftType)(int.Parse(tempstringarr [5]));
				tempAchievementStruct.moneyType = (MoneyType)(int.Parse(tempstringarr [6]));
				tempAchievementStruct.moneyNum = int.Parse(tempstringarr [7]);
				tempAchievementStruct.carType = int.Parse(tempstringarr [8]);
				tempAchievementStruct.carTypePoints = int.Parse(tempstringarr [9]);
				tempAchievementStruct.technologyPointType = (TechnologyPointType)(int.Parse(tempstringarr [10]));
				tempAchievementStruct.technologyPoints = int.Parse(tempstringarr [11]);
				// Rows are appended without clearing, so calling LoadData again adds another copy
				// of the table.
				Data_Achievements.Add(tempAchievementStruct);
			}
		}
	}
	
	public static List<AchievementStruct> GetAchievementData()
	{
		return Data_Achievements;
	}
	
	public static AchievementStruct GetAchievementStruct(int achievementID)
	{
		// IDs are 1-based and clamped into range: with 50 rows, ID 1 gives index 0, ID 0 also
		// gives index 0 and ID 80 gives the last row, index 49.
		return Data_Achievements [Mathf.Clamp(achievementID - 1, 0, Data_Achievements.Count - 1)];
	}
}
