/*
 * When the scene starts, creates a box for each unpicked point of the current map. Each box is
 * parented here and gets the point's position, pointID, groupID and grade. A box handed back
 * through recycle is destroyed. On a map outside the three handled ones, nothing is created.
 */
using UnityEngine;

/// <summary>
/// 场景中的宝箱: 按 TreasureBoxPointsData 的点(位置和等级)和 TreasureBoxBrithManage 的状态摆放, 捡到的宝箱回收.
/// </summary>
public class TreasureBoxControl : MonoBehaviour
{
    public TreasureBox[] prefabTreasureBoxs;               //下标 = TreasureBoxGrade - 1

    void Start()
    {
        string sceneKey;
        int[] treasureBoxsState;
        TreasureBoxPointStruct[] treasureBoxsPointStruct;
        if (!TreasureBoxBrithManage.GetCurrentSceneTreasureBoxs(out sceneKey, out treasureBoxsPointStruct, out treasureBoxsState))
        {
            Debug.Log("TreasureBoxControl ScenesType");
            return;
        }

        // The state array and the point array are parallel, so index i reads both for the same
        // point.
        for (int i = 0; i < treasureBoxsState.Length; i++)
        {
            //已经捡过的宝箱不再出现
            if (treasureBoxsState[i] == 1)
                continue;

            TreasureBoxGrade treasureBoxGrade = treasureBoxsPointStruct[i].treasureBoxGrade;
            // The prefab is chosen by grade minus one, so the grade must be at least 1 and within
            // the prefab array, or this throws.
            TreasureBox box = Instantiate(prefabTreasureBoxs[(int)treasureBoxGrade - 1]) as TreasureBox;
            box.transform.SetParent(transform);
            box.transform.position = treasureBoxsPointStruct[i].position;
            box.pointID = treasureBoxsPointStruct[i].pointID;
            box.group = treasureBoxsPointStruct[i].groupID;
            box.treasureBoxGrade = treasureBoxGrade;
            // Gives the box its way back to recycle.
            box.m_Control = this;
            box.gameObject.SetActive(true);
        }
    }

    //回收捡到的宝箱 (TreasureBox 被捡到时调用一次)
    public void recycle(TreasureBox box)
    {
        Destroy(box.gameObject);
    }
}
