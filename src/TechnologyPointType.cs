using UnityEngine;

/// <summary>
/// Same three parts as the power, control and brake upgrade counters.
/// </summary>
public enum TechnologyPointType
{
    Power = 1, //动力书
    Control = 2, //操控书
    Brake = 3, //淬火

}
