/// <summary>
/// 超车：前方有正常巡航的AI车辆时，偏到左侧加速超过，超过后恢复正常巡航
/// </summary>
public class StateOverTaking : FSMState
{
    public StateOverTaking()
    {
        stateID = FSMStateID.OverTaking;
    }

    public override void Reason(CarAIController carAI)
    {
        // When ReasonAlongPath returns true, the front-car checks are skipped for this frame.
        if (ReasonAlongPath(carAI))
            return;
        CarAIController _frontAICar = carAI.GetFrontAICar();
        // With no car ahead the pass ends. If the car ahead stops being normal, the state switches
        // to FrontAICarNoNormal.
        if (null == _frontAICar)
            carAI.PerformTransition(Transition.EveryNormal);
        else if (!_frontAICar.IsNormal())
            carAI.PerformTransition(Transition.FrontAICarNoNormal);
    }

    public override void Act(CarAIController carAI)
    {
        // The negated offset moves the car to the side opposite a positive overTakeOffset, at
        // overTakeSpeed.
        carAI.MoveAlongPath(carAI.overTakeSpeed, -carAI.overTakeOffset);
    }
}
