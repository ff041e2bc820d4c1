/*
 * Moves this transform from fromPosition to toPosition over durationTime seconds, starting on its
 * first frame, and stops writing the position once the time reaches 1.
 */
using UnityEngine;

public class CamSenceShow : MonoBehaviour 
{
    public Vector3              fromPosition;
    public Vector3              toPosition;
    public float                durationTime = 1f;
    private float               time;
    
    private void LateUpdate() 
    {
		time += Time.deltaTime * (1f / durationTime);
        
		if (time < 1f) {
			this.transform.position = Vector3.Lerp(fromPosition, toPosition, time);
		}
    }
}
