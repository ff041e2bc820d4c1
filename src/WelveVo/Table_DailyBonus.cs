using System.Collections.Generic;
using UnityEngine;

namespace WelveVo
{
    /// <summary>
    /// 每日登录奖励表 (GameData/DailyBonusData), row n is the bonus of login day n.
    /// </summary>
    public static class Table_DailyBonus
    {
        public static List<DailyBonusStruct> Data_DailyBonus;

        public static void Init()
        {
            Data_DailyBonus = new List<DailyBonusStruct>();
            // dayID,giftType,moneyType,moneyNum,carPointType,carPointNum,technologyPointType,technologyPointNum
            foreach (string[] row in DataManager.LoadRows("DailyBonusData"))
            {
                DailyBonusStruct d = new DailyBonusStruct();
                d.giftType = (GiftType)int.Parse(row[1]);
                d.moneyType = (MoneyType)int.Parse(row[2]);
                d.moneyNum = int.Parse(row[3]);
                d.carPointType = int.Parse(row[4]);
                d.carPointNum = int.Parse(row[5]);
                d.technologyPointType = (TechnologyPointType)int.Parse(row[6]);
                d.technologyPointNum = int.Parse(row[7]);
                Data_DailyBonus.Add(d);
            }
        }

        /// <summary>
        /// 1-based; out of range gives null.
        /// </summary>
        public static DailyBonusStruct QueryRow(int rowIndex)
        {
            if (rowIndex <= 0 || rowIndex > Data_DailyBonus.Count)
            {
                return null;
            }
            return Data_DailyBonus[rowIndex - 1];
        }

        public static List<DailyBonusStruct> QueryRowAll()
        {
            return Data_DailyBonus;
        }
    }
}
