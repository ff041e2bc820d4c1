/*
 * Animates the local Euler angles between fromRotation and toRotation along animationCurve,
 * forward on press and backward on release. OnPressEvent sets the direction and derives a progress
 * from the current z angle. A single EffectScale coroutine, guarded by isRuning, moves the
 * transform each frame until the progress passes 1.
 */
using UnityEngine;
using System.Collections;

public class ButtonEffectRotation : UIButtonEffect
{
	public Vector3                          fromRotation;
	public Vector3                          toRotation;
	public float                            durationTime = 0.10f;
	private bool                            isPositive = true;
	
	private float                           timeSpeed;
	private float							time = 0f;
	private bool                            isRuning = false;
	
	
    void Start()
    {
    	// timeSpeed is computed once here, so changing durationTime after Start has no effect; the
    	// default 0.1 gives 10 progress units per second.
    	timeSpeed = 1f / durationTime;
    }
    
    protected override void OnPressEvent(bool onPress)
    {       
       	if (onPress) {
			isPositive = true;

        	time = Mathf.InverseLerp(fromRotation.z, toRotation.z, transform.localEulerAngles.z);
        }
        else {
			isPositive = false;
        	time = Mathf.InverseLerp(toRotation.z, fromRotation.z, transform.localEulerAngles.z);
        }
		
       	// A press while the animation is running only changes time and isPositive, and the running
       	// coroutine picks them up on its next frame.
       	if (!isRuning) {
            StartCoroutine(EffectScale());
        }
    }
    	
    IEnumerator EffectScale()
    {
        isRuning = true;

        while (time <= 1f) {
            time += Time.deltaTime * timeSpeed;
          	
          	if (isPositive) {
          		transform.localEulerAngles = fromRotation * (1 - animationCurve.Evaluate(time)) + toRotation * animationCurve.Evaluate(time);
          	}
          	else {
          		transform.localEulerAngles = fromRotation * (1 - animationCurve.Evaluate(1 - time)) + toRotation * animationCurve.Evaluate(1 - time);
          	}
            
            yield return new WaitForSeconds(0);
        }

        isRuning = false;
    }
}
