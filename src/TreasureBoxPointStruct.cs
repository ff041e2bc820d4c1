using UnityEngine;

/// <summary>
/// 捡箱子点 (one spawn point of a road treasure box, read by TreasureBoxPointsData)
/// </summary>
public class TreasureBoxPointStruct
{
    public int pointID;                         //ID, 1-based
    public TreasureBoxGrade treasureBoxGrade;   //箱子等级
    public Vector3 position;                    //位置
    public int groupID = 1;                     //组
}
