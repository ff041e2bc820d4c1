/*
 * Turns the parent CarControl's tractionHelperAction on when a collider outside the PlayerCar
 * layer enters this trigger, and off when one exits.
 */
using UnityEngine;

public class CarChassisTigger : MonoBehaviour
{
    private CarControl m_carControl;

    void Awake()
    {
        m_carControl = this.gameObject.GetComponentInParent<CarControl>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer != LayerMask.NameToLayer("PlayerCar"))
        {
            m_carControl.tractionHelperAction = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        // With two such colliders overlapping, the first exit turns it off although the other is
        // still inside.
        if (other.gameObject.layer != LayerMask.NameToLayer("PlayerCar"))
        {
            m_carControl.tractionHelperAction = false;
        }
    }
}
