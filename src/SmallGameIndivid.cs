/*
 * Represents one small game: its entrance trigger, its settings and records in
 * SmallGameInfoStruct, and an entity built from a prefab while the game runs. SmallGameControl
 * toggles the entrance and calls InstallEntity and UninstallEntity around each run.
 */
using UnityEngine;

public class SmallGameIndivid : MonoBehaviour
{
    public SmallGameInfoStruct smallGameInfoStruct;
    public SmallGameEntrance m_entrance;
    public SmallGameEntity m_entity;

    [Header("PerfabEntity")]public SmallGameEntity perfabEntity;
    
    //只激活碰撞体
    public virtual void setActiveEntrance(bool state)
    {
        if (m_entrance)
            m_entrance.setActiveEntrance(state);
    }
    //主体安装
    public virtual void InstallEntity()
    {
        if (!m_entity)
        {
            // The first install clones the prefab under this object at its local origin with no
            // rotation; a later install while the entity exists only reactivates it.
            m_entity = Instantiate(perfabEntity) as SmallGameEntity;
            m_entity.transform.SetParent(this.transform);
            m_entity.transform.localPosition = Vector3.zero;
            m_entity.transform.localEulerAngles = Vector3.zero;
            m_entity.setActiveEntity(true);
        }
        else
        {
            m_entity.setActiveEntity(true);
        }
    }
    //主体卸载
    public virtual void UninstallEntity()
    {
        if (m_entity)
        {
            // Destroying the entity and clearing the reference means the next install builds a new
            // clone.
            Destroy(m_entity.gameObject);
            m_entity = null;
        }
    }
}
[System.Serializable]
public class SmallGameInfoStruct
{
    public string smallGameName = "Destruction";
    public SmallGameType smallGameType = SmallGameType.Destruction;       //小游戏类型
    public int smallGameLevel = 1;
    public string smallGameTypeInfo = string.Empty;
    public float limitTime = 60;                           //小游戏时间
    public int requirementCount = 30;
    public int rewardGoldNum = 1000;                       //奖励金额
    
    public int PlayerScore;                              //玩家分数
    /// <summary>
    /// float.MaxValue stands for no recorded time, so any real time is lower.
    /// </summary>
    public float PlayerCrossTime = float.MaxValue;
    public int SafeDrivingMaxToHitTimes = 10;              //安全碰撞次数

    public Transform tranSmallCarPosition;
    public Transform tranCurrentCarPosition;
    
}
