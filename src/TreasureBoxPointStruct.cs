using UnityEngine;

/// <summary>
/// 捡箱子点 (路上宝箱的一个出生点, 由 TreasureBoxPointsData 读取)
/// </summary>
public class TreasureBoxPointStruct
{
    public int pointID;                         //ID, 1-based
    public TreasureBoxGrade treasureBoxGrade;   //箱子等级
    public Vector3 position;                    //位置
    public int groupID = 1;                     //组
}
