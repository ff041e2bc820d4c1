/*
 * Second trigger of a pair: a PlayerCar-layer object entering it calls UseTrailer only after the
 * linked TrialDeathCheckUp has been entered. It then clears that flag.
 */
using UnityEngine;

public class TrialDeathCheckDown : MonoBehaviour 
{
    public TrialDeathCheckUp trialDeathCheckUp;
    void OnTriggerEnter(Collider other)
    {
        if (LayerMask.NameToLayer("PlayerCar") == other.gameObject.layer)
        {
            CarTrigger carTrigger = other.gameObject.GetComponentInParent<CarTrigger>();
            if ( null != carTrigger && trialDeathCheckUp.isDeathCheck)
            {
                carTrigger.UseTrailer();

                // After the flag is cleared, the car must pass the Up trigger again before this
                // trigger fires again.
                trialDeathCheckUp.isDeathCheck = false;
            }
        }
    }
}
