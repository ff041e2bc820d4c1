/*
 * Base class for AI car states. Transitions go in one static table that every state and every car
 * shares, so a transition leads to the same target state whatever state it starts from. Subclasses
 * implement Reason, which may call PerformTransition, and Act. Both take the CarAIController whose
 * data they use.
 */
using System.Collections.Generic;

/// <summary>
/// AI车辆状态基类。状态由AICarManager创建，所有AI车共用，所以状态里不存放单辆车的数据，
/// 车辆数据都在CarAIController里。
/// </summary>
public abstract class FSMState
{
    //全局转换表：转换条件 -> 目标状态(所有状态共用)
    private static Dictionary<Transition, FSMStateID> map = new Dictionary<Transition, FSMStateID>();

    protected FSMStateID stateID;
    public FSMStateID ID { get { return stateID; } }

    /// <summary>
    /// 添加转换：发生trans时进入id状态
    /// </summary>
    public static void AddTransition(Transition trans, FSMStateID id)
    {
        // The indexer overwrites, so registering the same transition again replaces its target;
        // the last call wins.
        map[trans] = id;
    }

    /// <summary>
    /// 发生trans时要进入的状态
    /// </summary>
    public static FSMStateID GetOutputState(Transition trans)
    {
        // Throws KeyNotFoundException for a transition that was never added with AddTransition.
        return map[trans];
    }

    //进入此状态前
    public virtual void DoBeforeEntering(CarAIController carAI) { }

    //离开此状态前
    public virtual void DoBeforeLeaving(CarAIController carAI) { }

    //判断是否需要转换状态
    public abstract void Reason(CarAIController carAI);

    //此状态下的行为
    public abstract void Act(CarAIController carAI);

    //沿路线行驶时的共同检查：远离玩家、到达路线终点、前方红绿灯、前方玩家车辆；发生转换时返回true
    protected static bool ReasonAlongPath(CarAIController carAI)
    {
        // The checks run in priority order and fire at most one transition per call. A car that is
        // far from the player leaves even if a traffic light is ahead, and the player-car check
        // only runs when none of the earlier checks matched.
        if (carAI.IsFarFromPlayer())
            carAI.PerformTransition(Transition.FarFromPlayer);
        else if (carAI.m_isArrivePathEnd)
            carAI.PerformTransition(Transition.ArrivePathEndPoint);
        else if (null != carAI.m_trafficLight)
            carAI.PerformTransition(Transition.FrontTrafficLights);
        else if (carAI.IsFrontPlayerCar())
            carAI.PerformTransition(Transition.FrontPlayerCar);
        else
            return false;
        return true;
    }
}
