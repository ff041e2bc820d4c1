/*
 * Switches one traffic light between open and closed: toggles the red and green objects, moves
 * this object to thisCollider's x and z at height 20 when open or 0 when closed, and fires
 * OnOpenRoad on opening.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class TrafficLight : MonoBehaviour {

    [HideInInspector]
    public RoadCurrentState roadCurrentState = RoadCurrentState.OFF;

    //light
    public Action OnOpenRoad;
    public Transform lightRed;
    public Transform lightGreen;
    public Transform lightYellow;

    public Transform thisCollider;

    private Vector3 targetPosition;

    void Start() {
        // Each light begins closed until its controller opens it.
        CloseRoad();
    }

    public void OpenRoad() {
        roadCurrentState = RoadCurrentState.ON;
        if (lightRed) {
            lightRed.gameObject.SetActive(false);
        }
        if (lightGreen) {
            lightGreen.gameObject.SetActive(true);
        }

        targetPosition = thisCollider.position;
        targetPosition.y = 20;
        transform.position = targetPosition;

        if(null !=OnOpenRoad) {
            OnOpenRoad();
            // Cleared after the call, so a handler fires on the next opening only and must be
            // added again for later ones.
            OnOpenRoad = null;
        }
    }

    public void CloseRoad() {
        roadCurrentState = RoadCurrentState.OFF;
        if (lightRed) {
            lightRed.gameObject.SetActive(true);
        }
        if (lightGreen) {
            lightGreen.gameObject.SetActive(false);
        }

        targetPosition = thisCollider.position;
        targetPosition.y = 0;
        transform.position = targetPosition;
    }

}
