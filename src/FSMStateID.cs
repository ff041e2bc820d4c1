using System.Collections.Generic;

/// <summary>
/// FSM Name List
/// </summary>
public enum FSMStateID
{
    //Normal Driving
    Running = 1,

    //In Accident
    InAccident = 2,

    //Wait For Rescue
    WaitForRescue = 3,

    //Parking
    Parking = 4,

    //OverTaking
    OverTaking = 5,

    //Distroy
    Destroy = 6,

}
