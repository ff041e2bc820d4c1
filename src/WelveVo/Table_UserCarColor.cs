/*
 * Keeps per-car, per-colour unlock flags in a jagged array, mirrored to PlayerPrefs.
 * Table_CarColor.Init must run first, because each car's row is sized from its colour count.
 * Colour 1 defaults to unlocked.
 */
using UnityEngine;

namespace WelveVo
{
    /// <summary>
    /// 玩家车漆解锁表, 保存在 PlayerPrefs 中. 每辆车的第一种颜色开始时即已解锁.
    /// </summary>
    public static class Table_UserCarColor
    {
        static int[][] Data_UserCarColor;

        public static void Init()
        {
            Data_UserCarColor = new int[GameData.MAX_CAR_COUNT][];
            for (int i = 0; i < Data_UserCarColor.Length; i++)
            {
                // i + 1 is always in range here, so this returns a list and never null.
                int colorCount = Table_CarColor.QueryRowAll(i + 1).Count;
                Data_UserCarColor[i] = new int[colorCount];
                for (int j = 0; j < colorCount; j++)
                {
                    // A saved value wins over the default. Key(2, 3) gives
                    // "USERCARCOLORUNLOCKSTATE_2_3".
                    Data_UserCarColor[i][j] = PlayerPrefs.GetInt(Key(i + 1, j + 1), j == 0 ? 1 : 0);
                }
            }
        }

        //颜色是否已解锁
        public static bool GetCarColorUnlockState(int carID, int paintColorID)
        {
            if (carID <= 0 || carID > Data_UserCarColor.Length || paintColorID <= 0 || paintColorID > Data_UserCarColor[carID - 1].Length)
            {
                return false;
            }
            // Any nonzero stored value counts as unlocked.
            return Data_UserCarColor[carID - 1][paintColorID - 1] != 0;
        }

        //解锁颜色 (解锁提示付款后调用)
        public static void UnlockCarColor(int carID, int paintColorID)
        {
            if (carID <= 0 || carID > Data_UserCarColor.Length || paintColorID <= 0 || paintColorID > Data_UserCarColor[carID - 1].Length)
            {
                return;
            }
            // Memory and PlayerPrefs are updated together, so later reads and the next Init agree.
            Data_UserCarColor[carID - 1][paintColorID - 1] = 1;
            PlayerPrefs.SetInt(Key(carID, paintColorID), 1);
        }

        static string Key(int carID, int paintColorID)
        {
            return "USERCARCOLORUNLOCKSTATE_" + carID + "_" + paintColorID;
        }
    }
}
