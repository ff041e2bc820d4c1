/*
 * Rocks the object around Z between fromEulerAnglesZ and toEulerAnglesZ, shaped by the
 * animationCurve inherited from SpecialEffect, with one sweep every durationTime seconds. Once
 * shakes for onceShakeTime seconds with a shrinking swing and then zeroes the rotation. Loop
 * shakes until StopEffect, which zeroes the rotation just as OnDisable does.
 */
using UnityEngine;
using System.Collections;

public class SpecialEffectShake : SpecialEffect {
	
	public enum EffectType{
		
		Once = 1,          //一次
		
		Loop = 2,          //循环
	}
	
	/// <summary>
	/// 持续时间
	/// </summary>
	[Header("DurationTime")]
	public float durationTime = 0.5f;

	[Header("OnceShakeTime")]
	public float onceShakeTime = 2;

	public EffectType effectType = EffectType.Once;

	public float fromEulerAnglesZ = -10;

	public float toEulerAnglesZ = 10;
	
	/// <summary>
	/// 启动时播放
	/// </summary>
	[Header("OnAwake")]
	public bool OnAwake=true;
	
	private float timeSpeed =1;


	
	// Use this for initialization
	void Start () {
		
		// This is computed once here, so later changes to durationTime are ignored.
		timeSpeed = 1/durationTime;
		
		if(OnAwake)
			StartCoroutine("EffectShake");
		
	}

	void OnDisable()
	{
		transform.localEulerAngles = Vector3.zero;
	}
	
	public void StartEffect(){
		StartCoroutine("EffectShake");
	}
	
	public void StopEffect(){
		StopCoroutine("EffectShake");
		
		transform.localEulerAngles = Vector3.zero;
	}
	
	IEnumerator EffectShake(){
		
		float time = 0;

		float shakeTime = 0;
		
		float frequency = 0; //左右抖动的频率
		
		switch(effectType){
			
		case EffectType.Once:
			
			while( shakeTime<= onceShakeTime)
			{
				shakeTime += Time.deltaTime;

				// The amplitude factor eases from 1 at the start to 0.4 at the end; halfway,
				// cos(pi/4) is about 0.707, giving about 0.82.
				frequency = 0.4f + 0.6f * Mathf.Cos(shakeTime/onceShakeTime * Mathf.PI * 0.5f);
				
				time += Time.deltaTime * timeSpeed;
				
				// time wraps to 0 after each sweep, so the curve restarts from its start value.
				if(time > 1 ){
					
					time = 0;
					
				}

				transform.localEulerAngles = new Vector3(0,0, frequency * fromEulerAnglesZ * (1-animationCurve.Evaluate(time)) + frequency * toEulerAnglesZ * animationCurve.Evaluate(time));
				
				yield return new WaitForSeconds(0);
			}
			break;
		case EffectType.Loop:
			while(true){
				
				if(time > 1){
					time = 0;
				}
				
				time += Time.deltaTime * timeSpeed;

				transform.localEulerAngles = new Vector3(0,0, fromEulerAnglesZ * (1-animationCurve.Evaluate(time)) + toEulerAnglesZ * animationCurve.Evaluate(time));
				
				yield return new WaitForSeconds(0);
				
			} 
			
		}

		//这里直接设置成正常位置
		transform.localEulerAngles = Vector3.zero;


		yield break;
	}
}
