/*
 * Computes the car's speed in km/h every frame and, every intervalDetectTime seconds, re-derives a
 * gear number from it. The up-shift table is used while speeding up and the down-shift table
 * otherwise; moving backward or standing still gives -1. Pause and resume events from GameControl
 * disable and re-enable the component. Other scripts read speedKMP and currentGearNum.
 */
using UnityEngine;

public class CarGearDetect : MonoBehaviour 
{
	// 档位
	private static float[]							upGearValue = new float[]{5,30,60,85,120,150,200,300};

	private static float[]                          downGearValue = new float[]{1,25,50,75,90,130,170,250};

	/// <summary>
	/// The loops stop before this index, so only thresholds 0 to 5 are read and the highest gear is
	/// 6.
	/// </summary>
	private static int                              gearValueCount = 6;

	public float intervalDetectTime = 0.3f;

	// 上一次的速度
	private float lastSpeedMHP = -1.0f;

	[HideInInspector]
	// 车辆当前速度
	public float speedKMP;

	[HideInInspector]
	public int currentGearNum;


	// 持有刚体的引用
	private Rigidbody m_rigidbody;

	private float time;
	
	#region MonoBehaviour
	
	private void Awake()
	{
		m_rigidbody = gameObject.GetComponent<Rigidbody>();

		GameControl.RegisterOnPauseListener(OnGamePause);
		GameControl.RegisterOnResumeListener(OnGameResume);
	}

	private void OnDestroy()
	{
		GameControl.UnRegisterOnPauseListener(OnGamePause);
		GameControl.UnRegisterOnResumeListener(OnGameResume);
	}

	private void OnGamePause()
	{
		enabled = false;
	}

	private void OnGameResume()
	{
		enabled = true;
	}
	
	private void Update()
	{
		// 设置汽车速度值
		speedKMP = m_rigidbody.velocity.magnitude * 3.6f;
		
		time += Time.deltaTime;

		if(time > intervalDetectTime)
		{
			setCarGear();
			time = 0;
		}
	}

	private void setCarGear()
	{
		//获取刚体速度向量在汽车前进方向的投影值
		float velVector = Vector3.Dot(m_rigidbody.velocity,transform.forward);
		
		int gearCur;
		
		//判断汽车是否前往的是正面
		if(velVector > 0)
		{
			//判断是速度在加快还是在慢
			if(lastSpeedMHP < speedKMP)
			{
				//防止出现messygear的情况：我们将档位的计算从0开始
				gearCur = Mathf.Clamp(currentGearNum-1,0,gearValueCount);

				for(int i = Mathf.Clamp(currentGearNum-1,0,gearValueCount) ;i < gearValueCount;i++)
				{
					if(speedKMP < upGearValue[i])
					{
						break;
					}

					//获取汽车档位
					gearCur += 1;
				}

			}
			else
			{
				// When slowing, the search starts two below the current gear, so the gear can fall
				// at most two steps per check. Example: gear 3 at 40 km/h starts at index 1 and
				// passes 25, then stops at 50, giving gear 2.
				gearCur = Mathf.Clamp(currentGearNum - 2,0,gearValueCount);

				for(int i = Mathf.Clamp(currentGearNum-2,0,gearValueCount);i<gearValueCount;i++)
				{
					if(speedKMP < downGearValue[i])
					{
						break;
					}
					
					gearCur += 1;
				}
			}
		}
		//汽车往后开
		else
		{
			//倒车档位为-1
			gearCur = -1;
		}
		
		
		// The speed is stored with the gear so the next check can compare against it to tell
		// speeding up from slowing down.
		currentGearNum = gearCur;
		lastSpeedMHP = speedKMP;	
	}
	#endregion
}
