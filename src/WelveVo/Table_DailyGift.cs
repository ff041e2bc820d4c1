using System.Collections.Generic;
using UnityEngine;

namespace WelveVo
{
    /// <summary>
    /// 幸运大转盘奖品表 (GameData/DailyGiftData), row n is wheel option n-1.
    /// </summary>
    public static class Table_DailyGift
    {
        public static List<DailyGiftStruct> Data_DailyGift;

        public static void Init()
        {
            Data_DailyGift = new List<DailyGiftStruct>();
            // giftID,giftType,moneyType,moneyNum,carPointType,carPointNum,technologyPointType,technologyPointNum
            foreach (string[] row in DataManager.LoadRows("DailyGiftData"))
            {
                DailyGiftStruct d = new DailyGiftStruct();
                d.giftType = (GiftType)int.Parse(row[1]);
                d.moneyType = (MoneyType)int.Parse(row[2]);
                d.moneyNum = int.Parse(row[3]);
                d.carPointType = int.Parse(row[4]);
                d.carPointNum = int.Parse(row[5]);
                d.technologyPointType = (TechnologyPointType)int.Parse(row[6]);
                d.technologyPointNum = int.Parse(row[7]);
                Data_DailyGift.Add(d);
            }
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
