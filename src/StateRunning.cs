/// <summary>
/// 正常巡航：沿路线行驶，遇到红绿灯、玩家车辆或前方AI车辆时转换状态
/// </summary>
public class StateRunning : FSMState
{
    public StateRunning()
    {
        stateID = FSMStateID.Running;
    }

    public override void Reason(CarAIController carAI)
    {
        // Path-level checks come first; the front-car checks run only when ReasonAlongPath returns
        // false.
        if (ReasonAlongPath(carAI))
            return;
        CarAIController _frontAICar = carAI.GetFrontAICar();
        if (null != _frontAICar)
            carAI.PerformTransition(_frontAICar.IsNormal() ? Transition.FrontAICarNormal : Transition.FrontAICarNoNormal);
    }

    public override void Act(CarAIController carAI)
    {
        // Zero offset keeps the car on the path itself, at cruiseSpeed.
        carAI.MoveAlongPath(carAI.cruiseSpeed, 0f);
    }
}
