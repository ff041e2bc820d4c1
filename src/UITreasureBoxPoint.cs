/*
 * Places one marker per treasure box spawn point on the UI map for the current scene and hides the
 * markers whose box state is 1. Start reads the scene's point count, grades, states and positions,
 * then builds the markers under this object. It then subscribes to TreasureBoxManage so that each
 * box change re-applies the states; OnDestroy removes the subscription.
 */
using UnityEngine;

public class UITreasureBoxPoint : MonoBehaviour {
    public static string[] spritePointNames={
        "lvBaoXiang_Dian",
        "lanBaoXiang_Dian",
        "ziBaoXiang_Dian"
    };

    public UISprite prefabTreasureBoxPoint;
    public UISprite[] spr_TreasureBoxPoints;

    /// <summary>
    /// Stays 0 for scenes other than City, Seaport and Mountain, so no markers are made there and
    /// SetState loops over nothing.
    /// </summary>
    int count=0;

    int[] treasureBoxsState;
    TreasureBoxGrade[] treasureBoxGrade;
    TreasureBoxPointStruct[] treasureBoxsPointStruct;

    UIMap m_uiMap;

    void Start() {
        m_uiMap = gameObject.GetComponentInParent<UIMap>();

        switch (GlobalData.SceneType) {
            case SceneType.City:
                count = TreasureBoxPointsData.GetTreasureBoxPoints_City_Number();
                // These fields hold references to the manager's arrays, so SetState sees any
                // values the manager writes into them in place.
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
                count = 0;
                treasureBoxGrade =new TreasureBoxGrade[1];
                treasureBoxsState = new int[1];
                treasureBoxsPointStruct=new TreasureBoxPointStruct[1];
                Debug.Log("TreasureBoxControl ScenesType");
                break;
        }

        spr_TreasureBoxPoints = new UISprite[count];

        for (int i = 0; i < count; i++) {
            //置原来为止Map坐标
            Vector3 position = treasureBoxsPointStruct[i].position;
            // World x and z, minus the map offset, are scaled by MapSize / mapLength, and world z
            // becomes the marker's local y; with offset (50, 50), x 150 and z 250 become (100,
            // 200) before scaling.
            position.y = 0;
            position.x = position.x - m_uiMap.offsetPosition.x;
            position.z = position.z - m_uiMap.offsetPosition.y;

            //调准ui比例
            position *= (m_uiMap.MapSize / m_uiMap.mapLength);

            UISprite temp = Instantiate(prefabTreasureBoxPoint) as UISprite;
            NGUITools.SetActive(temp.gameObject, true);

            temp.transform.SetParent(this.transform);
            temp.transform.localPosition = new Vector3(position.x, position.z, 0);
            temp.transform.localScale = Vector3.one;
            // A grade value of 1..3 picks one of the three marker names.
            temp.spriteName = spritePointNames[(int)treasureBoxGrade[i]-1];

            spr_TreasureBoxPoints[i] = temp;
        }

        //开启监听(监听当前宝箱数据是否改变，若改变则从新设置场景中的宝箱显示)
        TreasureBoxManage.RegisterOnGetTreasureBoxListener(OnGetMyTreasureBox);

        SetState();
    }

    void OnDestroy() {
        //注销监听
        TreasureBoxManage.UnRegisterOnGetTreasureBoxListener(OnGetMyTreasureBox);
    }

    void SetState() {
        //处理宝箱的状态
        for (int i = 0; i < count; i++) {
            if (treasureBoxsState[i] == 1) {
                NGUITools.SetActive(spr_TreasureBoxPoints[i].gameObject, false);
            } else {
                NGUITools.SetActive(spr_TreasureBoxPoints[i].gameObject, true);
            }
        }
    }

    /// <summary>
    /// The arguments are ignored; every change re-applies all marker states.
    /// </summary>
    void OnGetMyTreasureBox(TreasureBoxGrade treasureBoxGrade, Vector3 poition, int group) {
        SetState();
    }
}
