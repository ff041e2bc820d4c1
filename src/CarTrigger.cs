/*
 * Tracks player progress and collisions during a trial game. After the SmallGameControl start
 * event, each entry into a "PlayerPathPoint" trigger advances the checkpoint index, and reaching
 * the last checkpoint requests settlement. Collisions with objects off the Ground layer count as
 * hits when their relative speed exceeds minForce. Hits are limited to one per 0.5 s and to one
 * per object until the list is cleared. UseTrailer puts the car back at the current checkpoint
 * through CarSetting and raises a static event.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 车碰撞检测
/// </summary>
public class CarTrigger : MonoBehaviour
{
    #region 变量
    public float minForce=2.5f;
    public float lastRealtimeSinceStartup;
    #region 玩家路径相关
    /// <summary>
    /// It is -1 before the game starts; OnSmallGameStart sets it to 0.
    /// </summary>
    private int currentPathPiont=-1;//获取当前检测点
    private TrialPlayerPathPionts trialPlayerPathPionts;
    private CarSetting m_carSetting;

    #endregion

    #region 碰撞检测相关
    /// <summary>
    /// Objects already counted as hits. The list is emptied on game start and by Update once
    /// clearAICarTime passes without a qualifying collision.
    /// </summary>
    List<GameObject> list_AICar=new List<GameObject>();
    /// <summary>
    /// 拖车后的Y轴上的偏移量
    /// </summary>
    public float offset=15;
    private bool isEnterGame;
    /// <summary>
    /// 时间
    /// </summary>
    private float time = 0;
    /// <summary>
    /// 清空车子列表的时间
    /// </summary>
    private float clearAICarTime = 3;
    #endregion
    #endregion
    #region 函数
    void Start()
    {
        m_carSetting = gameObject.GetComponent<CarSetting>();
        SmallGameControl.RegisterOnSmallGameStartListener(OnSmallGameStart);
    }
    void OnDestroy()
    {
        SmallGameControl.UnRegisterOnSmallGameStartListener(OnSmallGameStart);
    }
    void OnEnable()
    {
        CarExtremeInputUI carExtremeInputUI = gameObject.GetComponent<CarExtremeInputUI>();
        if (null != carExtremeInputUI)
        {
            carExtremeInputUI.UseRepair();
        }
    }
    /// <summary>
    /// 关卡开始
    /// </summary>
    /// <param name="smallGameInfoStruct">Small game info struct.</param>
    private void OnSmallGameStart(SmallGameInfoStruct smallGameInfoStruct)
    {
        isEnterGame = true;
        list_AICar.Clear();
        trialPlayerPathPionts = SmallGameControl.GetCurrentTrialPlayerPathPionts();
        // Reset the shared checkpoint so it matches the local counter set just below.
        SmallGameControl.SetCurrentTrialPlayerPathPionts(0);
        currentPathPiont = 0;
    }

    void OnTriggerEnter(Collider collider)
    {
        if (isEnterGame && collider.transform.gameObject.CompareTag("PlayerPathPoint"))
        {
            currentPathPiont++;
            SmallGameControl.SetCurrentTrialPlayerPathPionts(currentPathPiont);
            // With pathPointCount 5, the counter reaches 4 on the fourth checkpoint entry, and
            // that entry settles the game.
            if (currentPathPiont >= trialPlayerPathPionts.pathPointCount - 1)//最后一个检测点即终点
                SmallGameControl.Implement_OnSmallGameSettlement();
        }
    }
    /// <summary>
    /// 当碰撞检测
    /// </summary>
    /// <param name="collision">碰撞体</param>
    void OnCollisionEnter(Collision collision)
    {
        // Real time ignores Time.timeScale. The cooldown restarts only when a collision is strong
        // enough to count.
        if (Time.realtimeSinceStartup - lastRealtimeSinceStartup > 0.5f)//防止一直碰撞
        { 
            if (LayerManage.Ground != collision.gameObject.layer)//检测是否碰撞Ground
            {
                if (collision.relativeVelocity.magnitude > minForce)//检测相对速度
                {
                    lastRealtimeSinceStartup = Time.realtimeSinceStartup;
                    // An object hit again within the clear window adds no further hit, though it
                    // still restarts the cooldown.
                    if (!list_AICar.Exists(o => o == collision.gameObject))//检测当前碰撞的AICar是否碰撞过，如果碰撞过则不增加.
                    {
                        SmallGameControl.AddToHitTimes();
                        list_AICar.Add(collision.gameObject);
                    }
                }
            }
            // Any collision past the cooldown, even with ground or a weak one, restarts the clear
            // timer and keeps the hit list alive.
            time = 0; 
        }
    }
    /// <summary>
    /// 使用拖车
    /// </summary>
    public void UseTrailer()
    {
        Vector3 originPosition, originEulerAngle;
        // The index is held inside the list, so the car returns to the latest checkpoint reached.
        int tempPathPoint = Mathf.Clamp(currentPathPiont, 0,trialPlayerPathPionts.list_Points.Count-1);
        originPosition = trialPlayerPathPionts.list_Points[tempPathPoint].transform.position;
        // The car is placed offset−1.5 below the checkpoint (13.5 with the default 15). Passing
        // true zeroes its velocities and fires the CarSetting reset event.
        m_carSetting.SetPosition(originPosition + (offset - 1.5f) * Vector3.down, trialPlayerPathPionts.list_Points[tempPathPoint].transform.eulerAngles,true);
        Singleton<UIEffect>.Instance.createEffectWhite();
       
        if(null!=OnTrialUseTrailer)
        {
            OnTrialUseTrailer();
        }
    }

    void Update()
    {
        time += Time.deltaTime;
        // The list is cleared only after more than 3 s with no collision that reset the timer.
        if (time > clearAICarTime &&list_AICar.Count>=1)//3s计一次时，如果时间过去3秒则清空表
        {
            list_AICar.Clear();
        }
    }

    #region Register Listener OnTrialUseTrailer


    private static System.Action OnTrialUseTrailer;


    //Add
    public static void RegisterOnTrialUseTrailerListener(System.Action listener)
    {
        OnTrialUseTrailer += listener;
    }
    //Remove
    public static void UnRegisterOnTrialUseTrailerListener(System.Action listener)
    {
        OnTrialUseTrailer -= listener;
    }
    #endregion

    #endregion
}
