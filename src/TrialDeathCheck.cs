/*
 * Whenever an object on the PlayerCar layer enters this trigger, calls UseTrailer on the
 * CarTrigger found on that object or its parents.
 */
using UnityEngine;

public class TrialDeathCheck : MonoBehaviour 
{
    void OnTriggerEnter( Collider other )
    {
         if (LayerMask.NameToLayer("PlayerCar") == other.gameObject.layer)
         {
             CarTrigger carTrigger = other.gameObject.GetComponentInParent<CarTrigger>();
             if (null != carTrigger)
             {
                 carTrigger.UseTrailer();
             }
         }
    }
}
