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
        if (carAI.IsFarFromPlayer())
        {
            carAI.PerformTransition(Transition.FarFromPlayer);
        }
        else if (carAI.m_isArrivePathEnd)
        {
            carAI.PerformTransition(Transition.ArrivePathEndPoint);
        }
        else if (null != carAI.m_trafficLight)
        {
            carAI.PerformTransition(Transition.FrontTrafficLights);
        }
        else if (carAI.IsFrontPlayerCar())
        {
            carAI.PerformTransition(Transition.FrontPlayerCar);
        }
        else
        {
            CarAIController _frontAICar = carAI.GetFrontAICar();
            if (null != _frontAICar)
                carAI.PerformTransition(_frontAICar.IsNormal() ? Transition.FrontAICarNormal : Transition.FrontAICarNoNormal);
        }
    }

    public override void Act(CarAIController carAI)
    {
        carAI.MoveAlongPath(carAI.cruiseSpeed, 0f);
    }
}
