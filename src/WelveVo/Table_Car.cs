/*
 * Loads car purchase and upgrade prices from two data tables into arrays and answers price lookups
 * from them. Purchase arrays are indexed by carID - 1. Upgrade arrays are indexed by [carID - 1,
 * grade - 1]. Init must run before any getter, because the arrays stay null until then. Upgrade
 * getters return 0 for a grade outside 1..HIGHEST_GRADE, and purchase getters index without
 * checking. A car or grade with no data row keeps the array default of 0.
 */
using System.Collections.Generic;
using UnityEngine;

namespace WelveVo
{
    /// <summary>
    /// 车辆价格表
    /// Purchase prices per car (GameData/CarData) and upgrade prices per car and grade
    /// (GameData/CarUpgradeData).
    /// </summary>
    public static class Table_Car
    {
        static MoneyType[] purchasePriceMoneyType;
        static int[] purchasePriceMoneyNum;
        static int[] purchasePriceCarPoint;
        // [carID - 1, grade - 1]
        static int[,] upgradePriceGoldNum;
        static int[,] upgradePriceCarPoint;
        static int[,] upgradePriceTechnologyPoint;

        public static void Init()
        {
            int carCount = GameData.MAX_CAR_COUNT;
            purchasePriceMoneyType = new MoneyType[carCount];
            purchasePriceMoneyNum = new int[carCount];
            purchasePriceCarPoint = new int[carCount];
            // carID,moneyType,moneyNum,carPoint
            foreach (string[] row in DataManager.LoadRows("CarData"))
            {
                // The first column is the 1-based carID, so row "3,..." fills slot 2. A repeated
                // carID overwrites the earlier row.
                int i = int.Parse(row[0]) - 1;
                purchasePriceMoneyType[i] = (MoneyType)int.Parse(row[1]);
                purchasePriceMoneyNum[i] = int.Parse(row[2]);
                purchasePriceCarPoint[i] = int.Parse(row[3]);
            }

            int gradeCount = PlayerCarManage.HIGHEST_GRADE;
            // Grade 1 sits in column 0, so row "2,3,..." lands at [1, 2].
            upgradePriceGoldNum = new int[carCount, gradeCount];
            upgradePriceCarPoint = new int[carCount, gradeCount];
            upgradePriceTechnologyPoint = new int[carCount, gradeCount];
            // carID,grade,goldNum,carPoint,technologyPoint
            foreach (string[] row in DataManager.LoadRows("CarUpgradeData"))
            {
                // An id or grade above the array sizes throws IndexOutOfRangeException here.
                int i = int.Parse(row[0]) - 1;
                int j = int.Parse(row[1]) - 1;
                upgradePriceGoldNum[i, j] = int.Parse(row[2]);
                upgradePriceCarPoint[i, j] = int.Parse(row[3]);
                upgradePriceTechnologyPoint[i, j] = int.Parse(row[4]);
            }
        }

        //购买所需货币类型
        public static MoneyType PurchasePriceMoneyType(int carID)
        {
            return purchasePriceMoneyType[carID - 1];
        }

        //购买所需货币数量
        public static int PurchasePriceMoneyNum(int carID)
        {
            return purchasePriceMoneyNum[carID - 1];
        }

        //购买所需车辆点数
        public static int PurchasePriceCarPoint(int carID)
        {
            return purchasePriceCarPoint[carID - 1];
        }

        /// <summary>
        /// 升级到 grade 所需金币; 0 表示该等级用车辆点数支付.
        /// 超过 HIGHEST_GRADE 的等级 (满级车的升级界面会查询) 不需要金币.
        /// </summary>
        public static int UpgradePriceGoldNum(int carID, int grade)
        {
            // Grade 0 or HIGHEST_GRADE + 1 fails IsGrade and gives 0 without touching the array.
            return IsGrade(grade) ? upgradePriceGoldNum[carID - 1, grade - 1] : 0;
        }

        //升级到 grade 所需车辆点数
        public static int UpgradePriceCarPoint(int carID, int grade)
        {
            return IsGrade(grade) ? upgradePriceCarPoint[carID - 1, grade - 1] : 0;
        }

        //升级到 grade 所需科技点
        public static int UpgradePriceTechnologyPoint(int carID, int grade)
        {
            return IsGrade(grade) ? upgradePriceTechnologyPoint[carID - 1, grade - 1] : 0;
        }

        static bool IsGrade(int grade)
        {
            // Both ends are inclusive.
            return grade >= 1 && grade <= PlayerCarManage.HIGHEST_GRADE;
        }
    }
}
