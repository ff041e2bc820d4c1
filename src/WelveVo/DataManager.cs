using UnityEngine;

namespace WelveVo
{
    /// <summary>
    /// 数据表管理: loads every data table at start, before the managers that read them.
    /// </summary>
    public static class DataManager
    {
        public static void Init()
        {
            Table_Car.Init();
            Table_UserCar.Init();
            Table_CarColor.Init();
            Table_UserCarColor.Init();
            Table_DailyBonus.Init();
            Table_DailyGift.Init();

            // AchievementManage.Init and GarageManage.Init read these two, and the box spawns read
            // the points, so they load here, ahead of them in GameData.Init.
            AchievementData.Init();
            GarageData.Init();
            TreasureBoxPointsData.Init();
        }

        /// <summary>
        /// Data lines of Resources/GameData/&lt;fileName&gt;, split on commas: the header line and
        /// empty lines are skipped, a trailing '\r' is dropped. A missing file gives no lines.
        /// </summary>
        public static System.Collections.Generic.List<string[]> LoadRows(string fileName)
        {
            System.Collections.Generic.List<string[]> rows = new System.Collections.Generic.List<string[]>();
            TextAsset t = Resources.Load("GameData/" + fileName) as TextAsset;
            if (null == t)
            {
                return rows;
            }
            string[] allLine = t.text.Split('\n');
            Resources.UnloadAsset(t);
            for (int i = 1; i < allLine.Length; i++)
            {
                string s = allLine[i].TrimEnd('\r');
                if (s.Length > 0)
                {
                    rows.Add(s.Split(','));
                }
            }
            return rows;
        }
    }
}
