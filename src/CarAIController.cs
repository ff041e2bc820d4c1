/*
 * Drives a pooled AI car along AIPathPoints waypoints under a state machine. The state objects
 * belong to AICarManager and every car shares them, so each call passes this car in. ConstructFSM
 * must run before PerformTransition or StartTravel; after that, Update asks the current state to
 * Reason and then Act. Trigger volumes set the red light to wait for and the path to take after a
 * crossing, and collisions fire transitions.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// AI车辆控制：沿AIPathPoints的路点行驶，在路口选下一条路线，由AICarManager共用的状态机决定行为。
/// </summary>
public class CarAIController : MonoBehaviour
{
    [HideInInspector]
    public AICarManager m_AICarManager;
    [HideInInspector]
    public CarControl m_PlayerCar;

    public float cruiseSpeed = 10f;             //巡航速度(米/秒)
    public float overTakeSpeed = 15f;           //超车速度
    public float overTakeOffset = 3.5f;         //超车时向左偏移
    public float outSideLaneOffset = 3.5f;      //走外侧车道时向右偏移
    public float turnSpeed = 5f;                //转向速度
    public float arriveDistance = 2f;           //到达路点的距离
    public float frontDetectDistance = 12f;     //前方检测距离
    public float farDistanceToPlayer = 200f;    //离玩家超过此距离则回收
    public float lostDistance = 5f;             //离开路线超过此距离则迷路
    public float accidentWaitTime = 5f;         //事故后等待时间

    [HideInInspector]
    public bool m_isArrivePathEnd;              //是否到达路线终点
    [HideInInspector]
    public TrafficLight m_trafficLight;         //前方的红灯
    [HideInInspector]
    public float m_stateTime;                   //状态计时

    /// <summary>
    /// Keyed by state ID. A transition whose output state was never added makes the lookup throw.
    /// </summary>
    private Dictionary<FSMStateID, FSMState> states = new Dictionary<FSMStateID, FSMState>();
    private FSMState currentState;

    private AIPathPoints m_currentPath;
    private int m_currentIndex;                 //正在驶向的路点
    private bool m_isOutSide;
    private AIPathPoints m_nextPath;            //路口选好的下一条路线
    /// <summary>
    /// Filled together with m_nextPath through the ref argument of GetAIPathPoints.
    /// </summary>
    private bool m_nextIsOutSide;

    private void Awake()
    {
        GameControl.RegisterOnPauseListener(OnPauseGame);
        GameControl.RegisterOnResumeListener(OnResumeGame);
    }

    private void OnDestroy()
    {
        GameControl.UnRegisterOnPauseListener(OnPauseGame);
        GameControl.UnRegisterOnResumeListener(OnResumeGame);
    }

    private void OnPauseGame()
    {
        // Only active cars are toggled, so inactive pooled cars are left as they are by pause and
        // resume.
        if (gameObject.activeSelf)
            enabled = false;
    }

    private void OnResumeGame()
    {
        if (gameObject.activeSelf)
            enabled = true;
    }

    /// <summary>
    /// 登记AICarManager共用的状态
    /// </summary>
    public void ConstructFSM()
    {
        AddState(m_AICarManager.running);
        AddState(m_AICarManager.inAccident);
        AddState(m_AICarManager.waitForResure);
        AddState(m_AICarManager.parking);
        AddState(m_AICarManager.overTaking);
        AddState(m_AICarManager.destroy);
        currentState = m_AICarManager.running;
    }

    private void AddState(FSMState state)
    {
        states[state.ID] = state;
    }

    public void PerformTransition(Transition trans)
    {
        currentState.DoBeforeLeaving(this);
        currentState = states[FSMState.GetOutputState(trans)];
        currentState.DoBeforeEntering(this);
    }

    /// <summary>
    /// 放到路线path的第pointIndex个路点上，朝向下一个路点
    /// </summary>
    public void SetBrithPoint(AIPathPoints path, int pointIndex)
    {
        m_currentPath = path;
        // The car heads for the point after its spawn point. pointIndex must leave at least one
        // more point on the path, or the lookups below go out of range.
        m_currentIndex = pointIndex + 1;
        m_isOutSide = false;
        m_nextPath = null;
        m_isArrivePathEnd = false;
        StopWaitTrafficLight();                 //回收时(recycleAll)可能还在等红灯

        transform.position = path.list_PointPositions[pointIndex];
        transform.rotation = Quaternion.LookRotation(path.list_PointPositions[pointIndex + 1] - path.list_PointPositions[pointIndex]);
    }

    /// <summary>
    /// 开始行驶
    /// </summary>
    public void StartTravel()
    {
        enabled = true;
        // Enters running directly, without calling DoBeforeLeaving on whatever state the car was
        // in.
        currentState = m_AICarManager.running;
        currentState.DoBeforeEntering(this);
    }

    private void Update()
    {
        currentState.Reason(this);
        currentState.Act(this);
    }

    /// <summary>
    /// 以speed驶向当前路点，sideOffset为向右偏移(负数向左)
    /// </summary>
    public void MoveAlongPath(float speed, float sideOffset)
    {
        List<Vector3> _points = m_currentPath.list_PointPositions;
        Vector3 _pathDir = m_currentIndex > 0 ? _points[m_currentIndex] - _points[m_currentIndex - 1] : _points[1] - _points[0];
        Vector3 _right = Vector3.Cross(Vector3.up, _pathDir).normalized;
        // Cross(up, dir) points to the right of travel, so positive offsets go right. On the
        // outside lane with no extra offset, the target lies 3.5 m right of the waypoint.
        Vector3 _target = _points[m_currentIndex] + _right * ((m_isOutSide ? outSideLaneOffset : 0f) + sideOffset);

        Vector3 _dir = _target - transform.position;
        // Arrival is measured to the offset target, and the frame that arrives only advances the
        // index without moving the car.
        if (_dir.magnitude < arriveDistance)
        {
            NextPoint();
            return;
        }
        // The step is capped at speed × frame time, so 10 m/s at 0.02 s moves 0.2 m.
        transform.position = Vector3.MoveTowards(transform.position, _target, speed * Time.deltaTime);
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(_dir), turnSpeed * Time.deltaTime);
    }

    //驶向下一个路点，路线走完时换到路口选好的路线，环状路线回到起点，否则到达终点
    private void NextPoint()
    {
        m_currentIndex++;
        if (m_currentIndex < m_currentPath.list_PointPositions.Count)
            return;

        if (null != m_nextPath)
        {
            m_currentPath = m_nextPath;
            m_isOutSide = m_nextIsOutSide;
            m_nextPath = null;
            m_currentIndex = 0;
        }
        else if (m_currentPath.isAroundCircle)
        {
            m_currentIndex = 0;
        }
        else
        {
            // On a 9-point path, the index becomes 9 and is set back to 8. Each later call
            // re-arrives at point 8, so the car holds there while m_isArrivePathEnd stays set.
            m_currentIndex = m_currentPath.list_PointPositions.Count - 1;
            m_isArrivePathEnd = true;
        }
    }

    public bool IsNormal()
    {
        return currentState.ID == FSMStateID.Running || currentState.ID == FSMStateID.OverTaking;
    }

    public bool IsFarFromPlayer()
    {
        // With no player car nothing counts as far away.
        if (null == m_PlayerCar)
            return false;
        Vector3 _offset = m_PlayerCar.transform.position - transform.position;
        // Height is dropped, so only ground-plane distance counts.
        _offset.y = 0f;
        return _offset.magnitude > farDistanceToPlayer;
    }

    private bool IsInFront(Vector3 position)
    {
        Vector3 _offset = position - transform.position;
        // A dot product above 0.9 means within about 26 degrees of the nose. A position equal to
        // the car's own normalizes to zero and is not in front.
        return _offset.magnitude < frontDetectDistance && Vector3.Dot(transform.forward, _offset.normalized) > 0.9f;
    }

    public bool IsFrontPlayerCar()
    {
        return null != m_PlayerCar && m_PlayerCar.gameObject.activeSelf && IsInFront(m_PlayerCar.transform.position);
    }

    /// <summary>
    /// 同一路线上前方最近的AI车辆，没有则为null
    /// </summary>
    public CarAIController GetFrontAICar()
    {
        CarAIController _front = null;
        float _minDistance = float.MaxValue;
        List<CarAIController> _cars = m_AICarManager.using_CarAIs;
        for (int i = 0; i < _cars.Count; i++)
        {
            // Only cars on the very same path object count, so a car ahead on another path is
            // ignored.
            if (_cars[i] == this || _cars[i].m_currentPath != m_currentPath || !IsInFront(_cars[i].transform.position))
                continue;
            float _distance = (_cars[i].transform.position - transform.position).magnitude;
            if (_distance < _minDistance)
            {
                _minDistance = _distance;
                _front = _cars[i];
            }
        }
        return _front;
    }

    /// <summary>
    /// 离当前路段超过lostDistance即为迷路
    /// </summary>
    public bool IsGetLost()
    {
        List<Vector3> _points = m_currentPath.list_PointPositions;
        // At index 0 the segment has zero length. The Max below avoids dividing by zero, and the
        // test becomes the distance to point 0.
        Vector3 _from = _points[Mathf.Max(m_currentIndex - 1, 0)];
        Vector3 _segment = _points[m_currentIndex] - _from;
        // Projects the car onto the segment, clamped to its ends. Being 6 m sideways exceeds
        // lostDistance 5, while the 3.5 m outside-lane offset stays within it.
        Vector3 _closest = _from + _segment * Mathf.Clamp01(Vector3.Dot(transform.position - _from, _segment) / Mathf.Max(_segment.sqrMagnitude, 0.0001f));
        return (transform.position - _closest).magnitude > lostDistance;
    }

    private void OnTriggerEnter(Collider other)
    {
        //红灯：停车并等待开灯
        TrafficLight _trafficLight = other.GetComponent<TrafficLight>();
        // Only a light that is already off when the car enters is waited for. The subscription
        // lets OnOpenRoad clear it when the road opens.
        if (null != _trafficLight && _trafficLight.roadCurrentState == RoadCurrentState.OFF)
        {
            m_trafficLight = _trafficLight;
            m_trafficLight.OnOpenRoad += OnOpenRoad;
        }

        //驶入路口：选择离开的路线(离开此路口时经过的检测不算)
        AICrossingDetectAIEnter _detect = other.GetComponent<AICrossingDetectAIEnter>();
        // The car chooses at most once per crossing. A choice is skipped if a path is already
        // chosen, or if the car is on one of this crossing's leave paths (passing a detector on
        // the way out).
        if (null != _detect && null == m_nextPath && System.Array.IndexOf(_detect.m_AICrossing.leavePath, m_currentPath) < 0)
        {
            m_nextPath = _detect.m_AICrossing.GetAIPathPoints(ref m_nextIsOutSide, _detect.crossingDetectID);
        }
    }

    private void OnOpenRoad()
    {
        m_trafficLight = null;
    }

    /// <summary>
    /// 不再等待红灯(回收时)
    /// </summary>
    public void StopWaitTrafficLight()
    {
        if (null != m_trafficLight)
        {
            // Unsubscribes so that the old light can no longer clear a recycled car's state.
            m_trafficLight.OnOpenRoad -= OnOpenRoad;
            m_trafficLight = null;
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        // Only Running, OverTaking and Parking cars react to impacts, and only from the player-car
        // or AI-car layers.
        if (!IsNormal() && currentState.ID != FSMStateID.Parking)
            return;

        if (collision.gameObject.layer == LayerManage.PlayerCar)
            PerformTransition(Transition.ImpactedByPlayer);
        else if (collision.gameObject.layer == LayerManage.AICar)
            PerformTransition(Transition.ImpactedByAI);
    }
}
