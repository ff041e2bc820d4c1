using System.Collections.Generic;
using UnityEngine;

namespace WelveVo
{
    /// <summary>
    /// 幸运大转盘奖品表 (GameData/DailyGiftData), 第 n 行为转盘选项 n-1.
    /// </summary>
    public static class Table_DailyGift
    {
        public static List<DailyGiftStruct> Data_DailyGift;

        public static void Init()
        {
            Data_DailyGift = DataManager.LoadGifts<DailyGiftStruct>("DailyGiftData");
        }

        /// <summary>
        /// 1-based; out of range gives null.
        /// </summary>
        public static DailyGiftStruct QueryRow(int rowIndex)
        {
            if (rowIndex <= 0 || rowIndex > Data_DailyGift.Count)
            {
                return null;
            }
            return Data_DailyGift[rowIndex - 1];
        }

        public static List<DailyGiftStruct> QueryRowAll()
        {
            return Data_DailyGift;
        }
    }
}
