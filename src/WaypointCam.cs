/*
 * Collects the transforms under this object into a shared static waypoint array and, in the
 * editor, draws each as a small solid sphere inside a larger wire sphere.
 */
using UnityEngine;

public class WaypointCam : MonoBehaviour
{
    public static Transform[] waypoints;

    public Color WaypointsColor = new Color(1, 0, 0, 1);
    public bool draw = true;

	void Awake () {
        // GetComponentsInChildren also returns this object's own transform.
        waypoints = gameObject.GetComponentsInChildren<Transform>();
	}
	

    void OnDrawGizmos() {
        if (draw)
        {
            waypoints = gameObject.GetComponentsInChildren<Transform>();

            foreach (Transform waypoint in waypoints)
            {
                Gizmos.color = WaypointsColor;
                Gizmos.DrawSphere(waypoint.position, 1);

                Gizmos.color = WaypointsColor;
                Gizmos.DrawWireSphere(waypoint.position, 6.0F);
            }
        }
    }
}
