/*
 * Sets isDeathCheck when a PlayerCar-layer object enters; only TrialDeathCheckDown clears it.
 */
using UnityEngine;

public class TrialDeathCheckUp : MonoBehaviour
{
    [HideInInspector]
    public bool isDeathCheck = false;

    void OnTriggerEnter(Collider other)
    {
        if (LayerMask.NameToLayer("PlayerCar") == other.gameObject.layer)
        {
            isDeathCheck = true;
        }
    }
}
