/// <summary>
/// 停车：前方有玩家车辆、非正常巡航的AI车辆或红灯时停下，前方通畅后恢复正常巡航
/// </summary>
public class StateParking : FSMState
{
    public StateParking()
    {
        stateID = FSMStateID.Parking;
    }

    public override void Reason(CarAIController carAI)
    {
        // Distance is checked first, so a parked car far from the player leaves whatever the light
        // shows.
        if (carAI.IsFarFromPlayer())
        {
            carAI.PerformTransition(Transition.FarFromPlayer);
            return;
        }
        // A set traffic light, or the player car ahead, keeps the car parked.
        if (null != carAI.m_trafficLight || carAI.IsFrontPlayerCar())
            return;
        CarAIController _frontAICar = carAI.GetFrontAICar();
        // Resumes when the road ahead is empty or the car ahead is normal again.
        if (null == _frontAICar || _frontAICar.IsNormal())
            carAI.PerformTransition(Transition.EveryNormal);
    }

    public override void Act(CarAIController carAI)
    {
        //停在原地
    }
}
