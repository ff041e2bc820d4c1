/// <summary>
/// 销毁：离玩家较远或到达路线终点时，把车辆回收到AICarManager
/// </summary>
public class StateDestroy : FSMState
{
    public StateDestroy()
    {
        stateID = FSMStateID.Destroy;
    }

    public override void DoBeforeEntering(CarAIController carAI)
    {
        // The car stops waiting at lights and is switched off before recycle takes it.
        carAI.StopWaitTrafficLight();
        carAI.enabled = false;
        carAI.m_AICarManager.recycle(carAI);
    }

    /// <summary>
    /// This state triggers no transition of its own.
    /// </summary>
    public override void Reason(CarAIController carAI)
    {
    }

    public override void Act(CarAIController carAI)
    {
    }
}
