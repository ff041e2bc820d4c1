/// <summary>
/// 等待救援：迷路(撞离路线)后停在原地，直到离玩家较远时回收
/// </summary>
public class StateWaitForRescue : FSMState
{
    public StateWaitForRescue()
    {
        stateID = FSMStateID.WaitForRescue;
    }

    public override void Reason(CarAIController carAI)
    {
        // Distance from the player is the only way out. Until then Act does nothing, so the car
        // does not move.
        if (carAI.IsFarFromPlayer())
            carAI.PerformTransition(Transition.FarFromPlayer);
    }

    public override void Act(CarAIController carAI)
    {
        //停在原地
    }
}
