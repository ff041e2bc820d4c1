/*
 * Scales the transform between fromScale and toScale along animationCurve, forward on press and
 * backward on release. OnPressEvent sets the direction and derives a progress from the current x
 * scale. EffectScale, started only when none is running, applies the curve each frame until the
 * progress exceeds 1.
 */
using UnityEngine;
using System.Collections;

public class ButtonEffectScale : UIButtonEffect
{
	public Vector3                          fromScale;
	public Vector3                          toScale;
	public float                            durationTime = 0.10f;
	
	private float                           timeSpeed;
	private float							time = 0f;
	private bool                            isRuning = false;
    private bool                            isPositive = true;
	
	
    void Start()
    {
    	timeSpeed = 1f / durationTime;
    }
    
    protected override void OnPressEvent(bool onPress)
    {       
       	if (onPress) {
			isPositive = true;

        	time = Mathf.InverseLerp(fromScale.x, toScale.x, transform.localScale.x);
        }
        else {
			isPositive = false;
        	time = Mathf.InverseLerp(toScale.x, fromScale.x, transform.localScale.x);
        }
		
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
          		transform.localScale = fromScale * (1 - animationCurve.Evaluate(time)) + toScale * animationCurve.Evaluate(time);
          	}
          	else {
          		// On release the curve is sampled at 1 - time, so the same curve plays backward;
          		// at time 0.25 it is evaluated at 0.75.
          		transform.localScale = fromScale * (1 - animationCurve.Evaluate(1 - time)) + toScale * animationCurve.Evaluate(1 - time);
          	}
            
            yield return new WaitForSeconds(0);
        }

        isRuning = false;
    }
}
