/*
 * Keeps a pool of AI traffic cars and spawns them near the player. InitOnAwake registers the
 * state-machine transitions, builds every pooled car from prefab counts, and scales the car cap by
 * memory quality. LateUpdate runs on a shared timer and asks AIPaths (traffic mode) or the current
 * AISafeDriving (safe-driving levels) for a spawn point. throwAICar moves a random car from
 * useable_CarAIs to using_CarAIs, and recycle or recycleAll move cars back. Pause and resume
 * listeners toggle this component so spawning stops while the game is paused.
 */
using UnityEngine;
using System.Collections.Generic;

public class AICarManager : Singleton<AICarManager>
{
    /// <summary>
    /// Cars currently driving. throwAICar adds to this list and the recycle methods remove from it,
    /// so a car moves between the two lists rather than being destroyed.
    /// </summary>
    public List<CarAIController> using_CarAIs = new List<CarAIController>();
    public List<CarAIController> useable_CarAIs = new List<CarAIController>();

    /// <summary>
    /// Parallel to prefabCarAIsCount and at least as long: entry i is a 1-based index into
    /// ResourcesManage.path_PerfabAICars. Index {2} with count {3} loads path_PerfabAICars[1] three
    /// times.
    /// </summary>
    public int[] prefabCarAIsIndex;//此处为预置体！！！
    public int[] prefabCarAIsCount;
    public int ScenesAICarCount;

    /// <summary>
    /// Reduced once in InitOnAwake: 15 becomes 3 on Worst (0.2·15), 4 on Low (4.5 truncated) and 9
    /// on Medium; other qualities keep it.
    /// </summary>
    public int AllowScenesAICarCount = 15;//最大AI车量数量（场景这个应该根据画面的质量来中和）
    public float refreshIntervalTime = 5f;
    /// <summary>
    /// Spawn interval for safe-driving levels, which use a shorter gap than the traffic-mode
    /// refreshIntervalTime.
    /// </summary>
    public float refreshSafeDrivingIntervalTime = 1f;
    /// <summary>
    /// The next four values are the distance rings passed to the spawn-point finders: 80–150 in
    /// traffic mode and 20–100 in safe driving.
    /// </summary>
    public float maxDistanceToPlayer = 150f;
    public float minDistanceToPlayer = 80f;
    public float maxSafeDrivingDistanceToPlayer = 100f;
    public float minSafeDrivingDistanceToPlayer = 20f;

    public StateRunning running = new StateRunning();
    public StateInAccident inAccident = new StateInAccident();
    public StateWaitForRescue waitForResure = new StateWaitForRescue();
    public StateParking parking = new StateParking();
    public StateOverTaking overTaking = new StateOverTaking();
    public StateDestroy destroy = new StateDestroy();

    /// <summary>
    /// Set through setAISafeDriving. While it is null, safe-driving levels spawn nothing, but the
    /// timer still resets.
    /// </summary>
    private AISafeDriving currentAISafeDriving;

    protected override void InitOnAwake()
    {
        // Maps each transition to its target state through FSMState's static AddTransition, before
        // any car calls ConstructFSM below.
        FSMState.AddTransition(Transition.EveryNormal, FSMStateID.Running);
        FSMState.AddTransition(Transition.ImpactedByPlayer, FSMStateID.InAccident);
        FSMState.AddTransition(Transition.ImpactedByAI, FSMStateID.InAccident);
        FSMState.AddTransition(Transition.GetLost, FSMStateID.WaitForRescue);

        FSMState.AddTransition(Transition.FrontPlayerCar, FSMStateID.Parking);
        FSMState.AddTransition(Transition.FrontAICarNoNormal, FSMStateID.Parking);
        FSMState.AddTransition(Transition.FrontTrafficLights, FSMStateID.Parking);
        FSMState.AddTransition(Transition.FrontAICarNormal, FSMStateID.OverTaking);

        FSMState.AddTransition(Transition.FarFromPlayer, FSMStateID.Destroy);
        FSMState.AddTransition(Transition.ArrivePathEndPoint, FSMStateID.Destroy);

        // The whole pool is created here once. Spawning only draws from it, so the prefab counts
        // bound how many cars can ever be out.
        for (int i = 0; i < this.prefabCarAIsCount.Length; i++)
        {
            for (int j = 0; j < this.prefabCarAIsCount[i]; j++)
            {
                CarAIController _cartmp = Instantiate(Resources.Load(ResourcesManage.path_PerfabAICars[this.prefabCarAIsIndex[i] - 1]
                    , typeof(CarAIController))) as CarAIController;
                _cartmp.m_AICarManager = this;
                // The FSM is built while the car is still active. The car is then disabled and
                // hidden until throwAICar reactivates its GameObject.
                _cartmp.ConstructFSM();
                _cartmp.enabled = false;
                _cartmp.transform.SetParent(this.transform);
                _cartmp.gameObject.SetActive(false);
                useable_CarAIs.Add(_cartmp);
            }
        }

        // Quality values not listed here leave AllowScenesAICarCount unchanged.
        switch (QuailtyManage.GetCMemoryQuality())
        {
            case Quality.Worst:
                AllowScenesAICarCount = (int)(0.2f * AllowScenesAICarCount);
                break;
            case Quality.Low:
                AllowScenesAICarCount = (int)(0.3f * AllowScenesAICarCount);
                break;
            case Quality.Medium:
                AllowScenesAICarCount = (int)(0.6f * AllowScenesAICarCount);
                break;
        }

        // Paired with the unregister calls in OnDestroy so the listeners never point at a
        // destroyed manager.
        GameControl.RegisterOnPauseListener(OnGamePause);
        GameControl.RegisterOnResumeListener(OnGameResume);
    }

    private void OnDestroy()
    {
        GameControl.UnRegisterOnPauseListener(OnGamePause);
        GameControl.UnRegisterOnResumeListener(OnGameResume);
    }

    private void OnGamePause()
    {
        // A disabled component gets no LateUpdate, so no cars spawn and pastTime does not grow
        // while paused.
        this.enabled = false;
    }

    private void OnGameResume()
    {
        this.enabled = true;
    }

    /// <summary>
    /// Shared by both spawn branches. It resets whenever a branch's conditions pass, even if no
    /// spawn point is found, so the next try waits a full interval.
    /// </summary>
    private float pastTime = 0;
    private void LateUpdate()
    {
        pastTime += Time.deltaTime;
        // Traffic mode spawns only outside tutorials and level types, below the cap, and after
        // refreshIntervalTime.
        if (GlobalData.CurrentSceneAIType == SceneAIType.TrafficMode && !TutorialManage.GetTutorialOperationState()
            && GlobalData.GetGameLevelType() == GameLevelType.None
            && AllowScenesAICarCount > using_CarAIs.Count && pastTime > refreshIntervalTime)
        {
            pastTime = 0f;
            AIPathPoints _aipathpts = null;
            int _currentIndex = -1;

            // On success the two ref values hold the chosen path and point index. On failure
            // throwAICar is skipped.
            if (Singleton<AIPaths>.Instance.FindFixBrithPoint(ref _aipathpts, ref _currentIndex, minDistanceToPlayer, maxDistanceToPlayer))
                throwAICar(_aipathpts, _currentIndex);
        }

        if (GlobalData.GetGameLevelType() == GameLevelType.SafeDriving && AllowScenesAICarCount > using_CarAIs.Count
            && pastTime > refreshSafeDrivingIntervalTime)
        {
            pastTime = 0f;
            if (null != currentAISafeDriving)
            {
                AIPathPoints _aipathpts = null;
                int _currentIndex = -1;

                if (currentAISafeDriving.FindFixBrithPoint(ref _aipathpts, ref _currentIndex, minSafeDrivingDistanceToPlayer, maxSafeDrivingDistanceToPlayer))
                    throwAICar(_aipathpts, _currentIndex);
            }
        }
    }

    private void throwAICar(AIPathPoints aiPathPoints, int currentIndex)
    {
        // Does nothing when the pool is empty or the finder returned no usable path or index.
        if (useable_CarAIs.Count <= 0 || aiPathPoints == null || currentIndex < 0) return;
        //随机出一个AIcar
        int _randonIndex = Random.Range(0, useable_CarAIs.Count);
        // The birth point is set before the car is activated and started. The car is added to the
        // in-use list before RemoveAt, because RemoveAt invalidates the random index.
        useable_CarAIs[_randonIndex].SetBrithPoint(aiPathPoints, currentIndex);
        useable_CarAIs[_randonIndex].gameObject.SetActive(true);
        useable_CarAIs[_randonIndex].StartTravel();
        using_CarAIs.Add(useable_CarAIs[_randonIndex]);
        useable_CarAIs.RemoveAt(_randonIndex);
    }

    public void recycle(CarAIController carAICtrl)
    {
        // Remove returns false for a car that is not in use, so a repeated or unknown recycle
        // never adds a duplicate to the pool.
        if (using_CarAIs.Remove(carAICtrl))
        {
            carAICtrl.gameObject.SetActive(false);
            useable_CarAIs.Add(carAICtrl);
        }
    }

    public void recycleAll()
    {
        int _count = using_CarAIs.Count;
        for (int i = 0; i < _count; i++)
        {
            // Unlike recycle, this also disables each controller. The list is cleared after the
            // loop because the loop indexes into it.
            using_CarAIs[i].enabled = false;
            using_CarAIs[i].gameObject.SetActive(false);
            useable_CarAIs.Add(using_CarAIs[i]);
        }
        using_CarAIs.Clear();
    }

    /// <summary>
    /// Both lists are updated so that pooled cars spawned later also know the current player car.
    /// </summary>
    public void setPlayerCar(CarControl carControl)
    {
        int _count = using_CarAIs.Count;
        for (int i = 0; i < _count; i++)
        {
            using_CarAIs[i].m_PlayerCar = carControl;
        }
        _count = useable_CarAIs.Count;
        for (int i = 0; i < _count; i++)
        {
            useable_CarAIs[i].m_PlayerCar = carControl;
        }
    }

    public void setAISafeDriving(AISafeDriving aiSafeDriving)
    {
        currentAISafeDriving = aiSafeDriving;
    }
}
