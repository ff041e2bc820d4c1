using System.Collections.Generic;
using UnityEngine;

namespace WelveVo
{
    /// <summary>
    /// 数据表管理: 启动时读取全部数据表, 先于读取它们的各管理类.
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
        public static List<string[]> LoadRows(string fileName)
        {
            List<string[]> rows = new List<string[]>();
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

        /// <summary>
        /// Prize rows: id,giftType,moneyType,moneyNum,carPointType,carPointNum,technologyPointType,technologyPointNum
        /// </summary>
        public static List<T> LoadGifts<T>(string fileName) where T : DailyGiftStruct, new()
        {
            List<T> gifts = new List<T>();
            foreach (string[] row in LoadRows(fileName))
            {
                T d = new T();
                d.giftType = (GiftType)int.Parse(row[1]);
                d.moneyType = (MoneyType)int.Parse(row[2]);
                d.moneyNum = int.Parse(row[3]);
                d.carPointType = int.Parse(row[4]);
                d.carPointNum = int.Parse(row[5]);
                d.technologyPointType = (TechnologyPointType)int.Parse(row[6]);
                d.technologyPointNum = int.Parse(row[7]);
                gifts.Add(d);
            }
            return gifts;
        }
    }
}
