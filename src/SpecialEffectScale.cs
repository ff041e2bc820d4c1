/*
 * Animates local scale between fromScale and toScale using the animationCurve inherited from
 * SpecialEffect, after waiting waitTime seconds. Once plays a single pass, Loop repeats forever,
 * and PingPang grows and shrinks forever. The coroutine is started by name so that StopEffect can
 * stop it; StopEffect also snaps the scale to toScale.
 */
using UnityEngine;
using System.Collections;

public class SpecialEffectScale : SpecialEffect {
	
	public enum EffectType{
		
		Once = 1,          //一次
		
		Loop = 2,          //循环
		
		PingPang = 3,       //乒乓循环
	}

    /// <summary>
    /// 进入前的等待时间
    /// </summary>
    [Header("WaitTime")]
    public float waitTime;
	
	/// <summary>
	/// 持续时间
	/// </summary>
	[Header("DurationTime")]
	public float durationTime = 0.5f;
	
	public EffectType effectType = EffectType.Once;
	
	/// <summary>
	/// 比例大小
	/// </summary>
	public Vector3 fromScale;
	
	public Vector3 toScale;
	
	/// <summary>
	/// 启动时播放
	/// </summary>
	[Header("OnAwake")]
	public bool OnAwake=true;
	
	private float timeSpeed =1 ;


	// Use this for initialization
	void Start () {
		
		// This is computed once here, so changing durationTime later has no effect.
		timeSpeed = 1/durationTime;

		if(OnAwake)
		    StartCoroutine("EffectScale");

	}
	
	public void StartEffect(){
		StartCoroutine("EffectScale");
	}
	
	public void StopEffect(){
		StopCoroutine("EffectScale");
		
		this.transform.localScale = toScale; 
	}
	
	IEnumerator EffectScale(){
		
		float time = 0;
		
		// The scale is set to fromScale before the wait, so the object holds it during the delay.
		this.transform.localScale = fromScale;

       
        /*------------------待机-------------*/

        while (time <= waitTime)
        {
            time += Time.deltaTime;
            yield return new WaitForSeconds(0);
        }
        /*--------------动画执行-----------------*/

		time = 0;
		
		switch(effectType){
			
		case EffectType.Once:

            //执行动画
			while(time <= 1.0f){
				time += Time.deltaTime * timeSpeed;

				this.transform.localScale = fromScale * (1-animationCurve.Evaluate(time)) + toScale * animationCurve.Evaluate(time);

				yield return new WaitForSeconds(0);
			}
			break;
		case EffectType.Loop:
			while(true){
				time += Time.deltaTime * timeSpeed;

				if(time>1){
					time = 0;
				}


				// Unlike Once, Loop blends from toScale at curve 0 to fromScale at curve 1, then
				// jumps back when time wraps past 1.
				this.transform.localScale = toScale * (1-animationCurve.Evaluate(time)) + fromScale * animationCurve.Evaluate(time);;
				yield return new WaitForSeconds(0);
				
			} 
			
		case EffectType.PingPang:
			while(true){
				time += Time.deltaTime * timeSpeed;

				// time 0 to 1 plays the curve forward and 1 to 2 plays it backward through 2-time,
				// so time 1.5 samples the curve at 0.5. Past 2 the counter resets and that frame's
				// scale is left unchanged.
				if(time <=1){
                    //由小到大
					this.transform.localScale = fromScale * (1-animationCurve.Evaluate(time)) + toScale * animationCurve.Evaluate(time);
					
				}else if(time<=2){
                    //由大到小
					this.transform.localScale = fromScale * (1-animationCurve.Evaluate(2-time)) + toScale * animationCurve.Evaluate(2-time);
				}else{
					
					time = 0;
				}
				
				yield return new WaitForSeconds(0);
			}
			
		}
		
		
		yield break;
	}

}
