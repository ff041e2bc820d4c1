/*
 * Parses CarColorData rows into CarColorStruct objects and groups them into one list per car, for
 * cars 1..MAX_CAR_COUNT. QueryRow uses a colour's position in its car's list as its paintColorID,
 * so each car's rows must come in paintColorID order starting at 1. The stored paintColorID field
 * plays no part in lookup. Init must run before either query.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace WelveVo
{
    /// <summary>
    /// 车漆颜色表 (GameData/CarColorData), 按车分组, 组内按 paintColorID 排列.
    /// </summary>
    public static class Table_CarColor
    {
        static List<CarColorStruct>[] Data_CarColor;

        public static void Init()
        {
            Data_CarColor = new List<CarColorStruct>[GameData.MAX_CAR_COUNT];
            // Every slot gets an empty list, so a car without colour rows yields an empty list
            // from QueryRowAll rather than null.
            for (int i = 0; i < Data_CarColor.Length; i++)
            {
                Data_CarColor[i] = new List<CarColorStruct>();
            }
            // carID,paintColorID,changeColorR,G,B,specularColorR,G,B,specular_Intensity,glossiness,
            // reflection_Intensity,fresnel,fresnel_Intensity,useGarageCubemap,cubemapName,mainTexName
            foreach (string[] row in DataManager.LoadRows("CarColorData"))
            {
                CarColorStruct c = new CarColorStruct();
                c.carID = int.Parse(row[0]);
                c.paintColorID = int.Parse(row[1]);
                // Parsing with the invariant culture reads "0.5" the same on devices whose locale
                // uses a comma as the decimal separator.
                c.changeColorR = float.Parse(row[2], CultureInfo.InvariantCulture);
                c.changeColorG = float.Parse(row[3], CultureInfo.InvariantCulture);
                c.changeColorB = float.Parse(row[4], CultureInfo.InvariantCulture);
                c.specularColorR = float.Parse(row[5], CultureInfo.InvariantCulture);
                c.specularColorG = float.Parse(row[6], CultureInfo.InvariantCulture);
                c.specularColorB = float.Parse(row[7], CultureInfo.InvariantCulture);
                c.specular_Intensity = float.Parse(row[8], CultureInfo.InvariantCulture);
                c.glossiness = float.Parse(row[9], CultureInfo.InvariantCulture);
                c.reflection_Intensity = float.Parse(row[10], CultureInfo.InvariantCulture);
                c.fresnel = float.Parse(row[11], CultureInfo.InvariantCulture);
                c.fresnel_Intensity = float.Parse(row[12], CultureInfo.InvariantCulture);
                c.useGarageCubemap = int.Parse(row[13]);
                c.cubemapName = row[14];
                c.mainTexName = row[15];
                // Rows are appended in file order. A carID outside 1..MAX_CAR_COUNT throws here.
                Data_CarColor[c.carID - 1].Add(c);
            }
        }

        /// <summary>
        /// 1-based ids; out of range gives null.
        /// </summary>
        public static CarColorStruct QueryRow(int carID, int paintColorID)
        {
            List<CarColorStruct> colors = QueryRowAll(carID);
            // For a car with 4 colours, ids 1..4 succeed and 0 or 5 give null. A bad carID gives
            // null through QueryRowAll.
            if (null == colors || paintColorID <= 0 || paintColorID > colors.Count)
            {
                return null;
            }
            return colors[paintColorID - 1];
        }

        //一辆车的所有颜色, 下标 i 为 paintColorID i+1
        public static List<CarColorStruct> QueryRowAll(int carID)
        {
            if (carID <= 0 || carID > Data_CarColor.Length)
            {
                return null;
            }
            // This is the stored list itself, so a caller that changes it changes the table.
            return Data_CarColor[carID - 1];
        }
    }
}
