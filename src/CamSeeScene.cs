/*
 * Flies this camera along a list of aim points, then hands control back to the follow camera.
 * OnEnable loads the current trial's points, snaps to the first one, and calls
 * CalculationNextPoint to set the first segment and its speed. Each LateUpdate lerps position and
 * rotation from frontIndex to nextIndex. Stepping past the last point calls CamCarControl to close
 * the view.
 */
using UnityEngine;
using System.Collections.Generic;


public class CamSeeScene : MonoBehaviour 
{
	public List<GameObject> list_aimPoints;
    public int nextIndex;
    public int frontIndex;
    public float followSpeed = 15;
    public float minTimeFollowSpeed = 0.5f;
    public float maxTimeFollowSpeed = 1.5f;

    private float time;
    private float timeFollowSpeed;

    void OnEnable()
    {
		if (null != SmallGameControl.GetCurrentTrialCameraPathPionts()) {
        	list_aimPoints = SmallGameControl.GetCurrentTrialCameraPathPionts().list_Points;
		}

        if (null != list_aimPoints && list_aimPoints.Count > 1) {
            this.transform.position = list_aimPoints[0].transform.position;
            this.transform.rotation = list_aimPoints[0].transform.rotation;
        }
		
        nextIndex = 0;
        frontIndex = 0;
        
        CalculationNextPoint();
    }
    
    private void LateUpdate()
    {
        time += timeFollowSpeed * Time.deltaTime;
        
        if (time < 1f) {
            if (list_aimPoints.Count > 1) {
                this.transform.position = Vector3.Lerp(list_aimPoints[frontIndex].transform.position, list_aimPoints[nextIndex].transform.position, time);
                this.transform.rotation = Quaternion.Lerp(list_aimPoints[frontIndex].transform.rotation, list_aimPoints[nextIndex].transform.rotation, time);
            }
        }
        else {
            CalculationNextPoint();
        }
    }
    
    private void CalculationNextPoint()
    {
        frontIndex = nextIndex;
        nextIndex++;

        if (nextIndex >= list_aimPoints.Count) {
            FinishSeeSence();
        }
        
        if (list_aimPoints.Count > 1) {
            float distance = Vector3.Distance(list_aimPoints[frontIndex].transform.position, list_aimPoints[nextIndex].transform.position);
            
            // Segment speed is followSpeed divided by the segment length, then clamped; 30 units
            // at 15 gives 0.5 per second, a two-second segment, while very short hops are capped
            // at maxTimeFollowSpeed.
            timeFollowSpeed = 1f / (distance / followSpeed);
            timeFollowSpeed = Mathf.Clamp(timeFollowSpeed, minTimeFollowSpeed, maxTimeFollowSpeed);
        }
        
        // Progress restarts at 0, so each segment begins at its front point.
        time = 0f;
    }
    
    private void FinishSeeSence()
    {
		frontIndex = 0;
        nextIndex = frontIndex;
        
        CamCarControl.Instance.CloseSeeScene();
    }
}
