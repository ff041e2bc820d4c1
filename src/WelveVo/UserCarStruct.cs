using UnityEngine;

namespace WelveVo
{
    /// <summary>
    /// 玩家的一辆车
    /// </summary>
    public class UserCarStruct
    {
        public int carID;           //1..8
        public int purchaseState;   //0 未购买, 1 已购买
        public int powerGrade;      //动力等级 0..HIGHEST_GRADE
        public int controlGrade;    //操控等级
        public int brakeGrade;      //刹车等级
        public int carPaintColorID = 1; //车漆颜色, 1-based
    }
}
