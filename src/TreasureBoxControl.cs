using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 场景中的宝箱: 按 TreasureBoxPointsData 的点和 TreasureBoxBrithManage 的等级/状态摆放, 捡到的宝箱回收.
/// </summary>
public class TreasureBoxControl : MonoBehaviour
{
    public TreasureBox[] prefabTreasureBoxs;               //下标 = TreasureBoxGrade - 1

    private List<TreasureBox> list_TreasureBoxs = new List<TreasureBox>();

    void Start()
    {
        int count = 0;
        int[] treasureBoxsState;
        TreasureBoxGrade[] treasureBoxGrade;
        TreasureBoxPointStruct[] treasureBoxsPointStruct;

        switch (GlobalData.SceneType)
        {
            case SceneType.City:
                count = TreasureBoxPointsData.GetTreasureBoxPoints_City_Number();
                treasureBoxGrade = TreasureBoxBrithManage.city_TreasureBoxsGrade;
                treasureBoxsState = TreasureBoxBrithManage.city_TreasureBoxsState;
                treasureBoxsPointStruct = TreasureBoxPointsData.GetTreasureBoxPoints_CityData();
                break;
            case SceneType.Seaport:
                count = TreasureBoxPointsData.GetTreasureBoxPoints_Seaport_Number();
                treasureBoxGrade = TreasureBoxBrithManage.seaport_TreasureBoxsGrade;
                treasureBoxsState = TreasureBoxBrithManage.seaport_TreasureBoxsState;
                treasureBoxsPointStruct = TreasureBoxPointsData.GetTreasureBoxPoints_SeaportData();
                break;
            case SceneType.Mountain:
                count = TreasureBoxPointsData.GetTreasureBoxPoints_Mountain_Number();
                treasureBoxGrade = TreasureBoxBrithManage.mountain_TreasureBoxsGrade;
                treasureBoxsState = TreasureBoxBrithManage.mountain_TreasureBoxsState;
                treasureBoxsPointStruct = TreasureBoxPointsData.GetTreasureBoxPoints_MountainData();
                break;
            default:
                Debug.Log("TreasureBoxControl ScenesType");
                return;
        }

        for (int i = 0; i < count; i++)
        {
            //已经捡过的宝箱不再出现
            if (treasureBoxsState[i] == 1)
                continue;

            TreasureBox box = Instantiate(prefabTreasureBoxs[(int)treasureBoxGrade[i] - 1]) as TreasureBox;
            box.transform.SetParent(transform);
            box.transform.position = treasureBoxsPointStruct[i].position;
            box.pointID = treasureBoxsPointStruct[i].pointID;
            box.group = treasureBoxsPointStruct[i].groupID;
            box.treasureBoxGrade = treasureBoxGrade[i];
            box.m_Control = this;
            box.gameObject.SetActive(true);
            list_TreasureBoxs.Add(box);
        }
    }

    //回收捡到的宝箱
    public void recycle(TreasureBox box)
    {
        if (list_TreasureBoxs.Remove(box))
            Destroy(box.gameObject);
    }
}
