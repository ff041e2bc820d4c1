/// <summary>
/// 事故：被玩家或AI车辆撞击后停下，等待一段时间；偏离路线则等待救援，否则恢复正常巡航
/// </summary>
public class StateInAccident : FSMState
{
    public StateInAccident()
    {
        stateID = FSMStateID.InAccident;
    }

    public override void DoBeforeEntering(CarAIController carAI)
    {
        // Restarts the clock that Act advances, so each accident waits the full accidentWaitTime.
        carAI.m_stateTime = 0f;
    }

    public override void Reason(CarAIController carAI)
    {
        // Distance wins over the timer: a far car goes straight to FarFromPlayer. Once the wait is
        // over, an off-path car goes to GetLost and any other car returns to normal.
        if (carAI.IsFarFromPlayer())
        {
            carAI.PerformTransition(Transition.FarFromPlayer);
        }
        else if (carAI.m_stateTime > carAI.accidentWaitTime)
        {
            carAI.PerformTransition(carAI.IsGetLost() ? Transition.GetLost : Transition.EveryNormal);
        }
    }

    public override void Act(CarAIController carAI)
    {
        carAI.m_stateTime += UnityEngine.Time.deltaTime;
    }
}
