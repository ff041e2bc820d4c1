/// <summary>
/// 枚举转变类型(适用于FSM)
/// </summary>
public enum Transition
{
    //AI车辆正常巡航
    EveryNormal = 1,    

    //被撞
    ImpactedByPlayer = 2,

    //玩家撞击
    ImpactedByAI = 3,   
    
    //迷路
    GetLost = 4,

    //前方有玩家车辆
    FrontPlayerCar = 5, 

    //前方有非正常巡行AI车辆
    FrontAICarNoNormal = 6, 

    //前方有红绿灯
    FrontTrafficLights = 7,

    //前方有正常巡航AI车辆
    FrontAICarNormal = 8,

    //距离玩家车辆较远
    FarFromPlayer = 9,

    //是否达到了终点
    ArrivePathEndPoint = 10,

}
