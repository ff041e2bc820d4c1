/*
 * Plays the exhaust particle systems under the car on two triggers. One is a gear rise reported by
 * CarGearDetect; the other is braking above minExhaustBrakeSpeed, at most about every three
 * seconds. Both set isPlaySound, which other code reads with GetIsPlaySound and clears with
 * SetIsPlaySound.
 */
using UnityEngine;

public class CarExhaust : MonoBehaviour 
{
	public ParticleSystem[]						particles					;// 粒子系统

	public float minExhaustBrakeSpeed = 60;//汽车最小刹车速度
	
	[HideInInspector]
	public bool isPlaySound;//判断是否播放档位音效	
	
	/// <summary>
	/// 控制速度
	/// </summary>
	private CarControl 							m_carControl				; 
	
	private int 								length						;//粒子个数

	/// <summary>
	/// 判断档位是否上升
	/// </summary>
	private int									lastGear					;

	private CarGearDetect						m_carGearDetect				;// 档位

	private float 								time						;

	private void Awake()
	{
		m_carControl  	= gameObject.GetComponentInParent<CarControl>();
		m_carGearDetect = gameObject.GetComponentInParent<CarGearDetect>();
		particles 		= gameObject.GetComponentsInChildren<ParticleSystem>();
		length 			= particles.Length;
	}

	/// <summary>
	/// 汽车在高速度种切换刹车
	/// </summary>
	private void Update () 
	{
		//汽车换档
		if(lastGear < m_carGearDetect.currentGearNum)
		{
			for(int i =0;i<length;i++)
			{
				if(!particles[i].isPlaying)
				{
					particles[i].Play();
				}
			}
			isPlaySound = true;
		}
		// lastGear never drops below 1, so reverse (-1) or 0 counts as gear 1. A change from 0 or
		// -1 to gear 1 therefore does not fire the effect, but 1 to 2 does.
		lastGear = m_carGearDetect.currentGearNum >= 1 ? m_carGearDetect.currentGearNum : 1;


		time += Time.deltaTime;
		
		//最小刹车速度要求避免粒子发射不了
		if((m_carGearDetect.speedKMP > minExhaustBrakeSpeed) && m_carControl.inputBrakeTorque > 0 && time > 3.0f)
		{
			for(int i =0;i<length;i++)
			{
				if(!particles[i].isPlaying)
				{
					particles[i].Play();
					// The timer resets only when some particle system actually starts. If all are
					// still playing, isPlaySound is set again on every frame.
					time = 0;
				}
			}
			isPlaySound = true;
		}
	}

	public bool GetIsPlaySound()
	{
		return isPlaySound;
	}

	/// <summary>
	/// Calling with no argument clears the flag once the sound has been played.
	/// </summary>
	public void SetIsPlaySound(bool state = false)
	{
		isPlaySound = state;
	}
}
