using System.Collections.Generic;
using UnityEngine;

namespace WelveVo
{
    /// <summary>
    /// 每日登录奖励表 (GameData/DailyBonusData), 第 n 行为连续登录第 n 天的奖励.
    /// </summary>
    public static class Table_DailyBonus
    {
        public static List<DailyBonusStruct> Data_DailyBonus;

        public static void Init()
        {
            Data_DailyBonus = DataManager.LoadGifts<DailyBonusStruct>("DailyBonusData");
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
