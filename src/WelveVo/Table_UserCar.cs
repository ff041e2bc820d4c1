using System.Collections.Generic;
using UnityEngine;

namespace WelveVo
{
    /// <summary>
    /// 玩家车辆表, 每辆车一行, 保存在 PlayerPrefs 中. 第一辆车 (小皮卡) 开始时即已拥有.
    /// </summary>
    public static class Table_UserCar
    {
        public static List<UserCarStruct> Data_UserCar;

        public static void Init()
        {
            Data_UserCar = new List<UserCarStruct>();
            for (int carID = 1; carID <= GameData.MAX_CAR_COUNT; carID++)
            {
                UserCarStruct row = new UserCarStruct();
                row.carID = carID;
                row.purchaseState = PlayerPrefs.GetInt("USERCARPURCHASESTATE_" + carID, carID == 1 ? 1 : 0);
                row.powerGrade = PlayerPrefs.GetInt("USERCARPOWERGRADE_" + carID, 0);
                row.controlGrade = PlayerPrefs.GetInt("USERCARCONTROLGRADE_" + carID, 0);
                row.brakeGrade = PlayerPrefs.GetInt("USERCARBRAKEGRADE_" + carID, 0);
                row.carPaintColorID = PlayerPrefs.GetInt("USERCARPAINTCOLORID_" + carID, 1);
                Data_UserCar.Add(row);
            }
        }

        /// <summary>
        /// Row indices are carIDs, 1-based; out of range gives null.
        /// </summary>
        public static UserCarStruct QueryRow(int rowIndex)
        {
            if (rowIndex <= 0 || rowIndex > Data_UserCar.Count)
            {
                return null;
            }
            return Data_UserCar[rowIndex - 1];
        }

        /// <summary>
        /// Replaces the row and saves it.
        /// </summary>
        public static bool ModifyRow(int rowIndex, UserCarStruct modifyUserCarData)
        {
            if (rowIndex <= 0 || rowIndex > Data_UserCar.Count)
            {
                return false;
            }
            Data_UserCar[rowIndex - 1] = modifyUserCarData;
            PlayerPrefs.SetInt("USERCARPURCHASESTATE_" + rowIndex, modifyUserCarData.purchaseState);
            PlayerPrefs.SetInt("USERCARPOWERGRADE_" + rowIndex, modifyUserCarData.powerGrade);
            PlayerPrefs.SetInt("USERCARCONTROLGRADE_" + rowIndex, modifyUserCarData.controlGrade);
            PlayerPrefs.SetInt("USERCARBRAKEGRADE_" + rowIndex, modifyUserCarData.brakeGrade);
            PlayerPrefs.SetInt("USERCARPAINTCOLORID_" + rowIndex, modifyUserCarData.carPaintColorID);
            return true;
        }

        /// <summary>
        /// 记录车漆
        /// The row takes the colour at once, so a locked colour can be previewed; only an
        /// unlocked one (isUnlocked) is saved as the car's paint.
        /// </summary>
        public static void RecordPaintColorID(int carID, int paintColorID, bool isUnlocked)
        {
            UserCarStruct row = QueryRow(carID);
            if (null == row)
            {
                return;
            }
            row.carPaintColorID = paintColorID;
            if (isUnlocked)
            {
                PlayerPrefs.SetInt("USERCARPAINTCOLORID_" + carID, paintColorID);
            }
        }
    }
}
