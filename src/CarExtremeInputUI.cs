/*
 * Turns keyboard keys and UI button calls into smoothed steering and throttle, then writes them
 * into CarControl each frame. Key handlers and the public Move methods only set targets:
 * inputSteerAngle, inputMotorTorque and inputHandBrakeTorque. Update eases the current values
 * toward those targets. setInput then picks the gear from the car's velocity and splits forward
 * and back torque into motor and brake input. The class also passes trailer and repair button
 * presses to other components and clears input on a position reset or pause.
 */
using System;
using UnityEngine;
using WelveVo;

public class CarExtremeInputUI : CarExtremeInput<CarExtremeInputUI>
{
	/// <summary>
	/// 获取前轮的输入转向角度。
	/// </summary>
	private float  								inputSteerAngle;

	/// <summary>
	/// 获取在update中前轮角度变化（角度变小）的速度值
	/// </summary>
	[Range(2, 10)]
	public float 								steerAngleDeltaSpeed = 2f;
	
	/// <summary>
	/// 获取当前的前轮转向角度。
	/// </summary>
	private float  								currentSteerAngle;
	
	/// <summary>
	/// 获取当前的前进轮扭矩量
	/// </summary>
	private float 								currentForwardMotorTorque;
	
	/// <summary>
	/// 获取当前的后退轮扭矩量
	/// </summary>
	private float 								currentBackMotorTorque;
	/// <summary>
	/// 获取手刹制动扭矩值的输入比。
	/// </summary>
	private float  								inputHandBrakeTorque;
	
	/// <summary>
	/// 获取电机扭矩的输入比
	/// </summary>
	private float  								inputMotorTorque;
	
	/// <summary>
	/// 获取在update中电机扭矩上升或下降的数值
	/// </summary>
	[Range(0.5f, 10f)]
	public float                                motorTorqueSpeed = 2f; 

	/// <summary>
	/// 刚开始输入多少后退轮扭矩值
	/// </summary>
	private float 								backMotorTorque;   
	
	/// <summary>
	/// 赋值car速度向量前方向的速度值
	/// </summary>
	private float 								speedForward;    
	
	/// <summary>
	/// 赋值car速度向量右方向的速度值
	/// </summary>
	private float 								speedSideways; 
	
	/// <summary>
	/// 赋值car速度向量y方向的速度值
	/// </summary>
	private float 								speedRotation; 
	
	/// <summary>
	/// 获取手刹状态
	/// </summary>
	private bool 								m_bBrakeRelease;                     
	
	/// <summary>
	/// Gear齿轮最小速度值
	/// </summary>
	private float GEARSPEEDMIN = 0.01f;

	/// <summary>
	/// 速度最小速度值，用来判断是速度是否为0
	/// </summary>
	private float SPEEDMIN = 0.1f;

	#region MonoBehaviour

	private void Update() 
	{
		//控制车辆向左转向
		if(Input.GetKeyDown(KeyCode.A))
		{
			MoveToLeft();
		}

		//控制车辆向右转向
		if(Input.GetKeyDown(KeyCode.D))
		{
			MoveToRight();
		}

		//回到中心
		if(Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.D))
		{
			MoveToForward();
		}

		//控制车辆直线行驶
		if(Input.GetKeyDown(KeyCode.W))
		{
			MoveToFront();
		}
		//控制车辆直线后退
		if(Input.GetKeyDown(KeyCode.S))
		{
			MoveToBack();
		}
		if(Input.GetKeyUp(KeyCode.W) || Input.GetKeyUp(KeyCode.S))
		{
			MoveToNull();
		}
		//逐渐水平旋转左右轮子
		currentSteerAngle = Mathf.MoveTowards(currentSteerAngle, inputSteerAngle, (0.5f + Mathf.Cos(Mathf.PI/2 * currentSteerAngle))* Time.deltaTime * steerAngleDeltaSpeed);
		
		//逐渐增加车轮动力
		currentForwardMotorTorque = Mathf.MoveTowards(currentForwardMotorTorque,inputMotorTorque, motorTorqueSpeed * Time.deltaTime);
		// Clamping to 0..1 means a target of -1 only pulls forward torque down to 0; reverse is
		// carried by backMotorTorque.
		currentForwardMotorTorque = Mathf.Clamp(currentForwardMotorTorque,0f,1f);

		//后轮刹车扭矩值
		backMotorTorque = Mathf.MoveTowards(backMotorTorque,inputMotorTorque, motorTorqueSpeed * Time.deltaTime);
		// Clamping to -1..0 means a target of 1 leaves this at 0, while a target of -1 ramps it
		// toward -1. The next line flips it into a positive reverse amount.
		backMotorTorque = Mathf.Clamp(backMotorTorque,-1f,0f);

		currentBackMotorTorque = -backMotorTorque;

		setInput();
	}

	private void setInput()
	{
		//将本地车辆速度向量投影到前方向量
		speedForward = Vector3.Dot(m_carControl.rigidbody.velocity,m_carControl.transform.forward);

		//将本地车辆速度向量投影到右向量方向
		speedSideways = Vector3.Dot(m_carControl.rigidbody.velocity,m_carControl.transform.right);

		//使车速转化为正值
		float speedGear = speedForward * speedForward;

		//当车辆速度小于gearSpeedMin值，并且前方向速度小于0.1f且侧向速度小于0.1f时候，速度衰减到0时逐渐停止
		if(speedGear < GEARSPEEDMIN && speedForward < SPEEDMIN && Mathf.Abs(speedSideways) < SPEEDMIN)
		{
			m_carControl.inputGear = 0;
			m_bBrakeRelease = true;
		}

		//gear转变为停车状态
		if(m_bBrakeRelease)
		{
			//当汽车已经确认停车的时候，判断档位转到前进还是后退
			if(speedGear < GEARSPEEDMIN)
			{
				//当前进轮扭矩大于0时，档位返回前档
				if(PublicTools.IsFloatGreaterZero(currentForwardMotorTorque))
				{
					m_carControl.inputGear = 1;
				}
				
				//当后退扭矩大于0时，档位返回后档
				if(PublicTools.IsFloatGreaterZero(currentBackMotorTorque))
				{
					m_carControl.inputGear = -1;	
				}
			}
			//在这里实现转弯时候档位不发生转动
			else
			{
				//判断当前gear状态
				//当前速度向量大于0时且档位点击为后档，以及前轮大于0或者后轮大于0时候档位转动到前档
				if(speedForward > 0f && m_carControl.inputGear <= 0)
				{
					if(currentForwardMotorTorque > 0f || currentBackMotorTorque > 0f)
					{
						m_carControl.inputGear = 1;
					}
				}	
				//当前速度向量小于0时，且档位需要转动到后档
				if(speedForward < 0f && m_carControl.inputGear >= 0)
				{
					if(currentForwardMotorTorque > 0f || currentBackMotorTorque > 0f)
					{
						m_carControl.inputGear = -1;
					}
				}
			}
		}

		//判断是前进还是后退
		float motorTor, brakeTor;
		// In reverse, back torque drives the car and forward torque becomes brake; in forward or
		// neutral, the roles swap.
		if(m_carControl.inputGear < 0)
		{
			motorTor = currentBackMotorTorque;
			brakeTor = currentForwardMotorTorque;
		}
		else
		{
			motorTor = currentForwardMotorTorque;
			brakeTor = currentBackMotorTorque;
		}

		//调节gear转速时不需要调节远离轮胎转速值
		if(m_carControl.inputGear != 0)
		{
			// Once a non-zero gear is chosen, the release state ends and the gear is kept until
			// the car next comes to a stop.
			m_bBrakeRelease = false;
		}

		//设置extremecarcontrol输入值
		m_carControl.inputMotorTorque     = motorTor;
		m_carControl.inputBrakeTorque     = brakeTor;
		m_carControl.inputSteerAngle      = currentSteerAngle;
		m_carControl.inputHandBrakeTorque = inputHandBrakeTorque;
	}
		
	private void OnEnable()
	{
		// 注册重置位置事件
		CarSetting.RegisterOnResetPositionListener(OnResetPositionListener);
	}

	private void OnDisable()
	{
		// 注销重置位置事件
		CarSetting.UnRegisterOnResetPositionListener(OnResetPositionListener);
	}
	#endregion
	
	#region public function //处理UI的点击操作
	//方向盘往左转
	public void MoveToLeft()
	{
		inputSteerAngle = -1;
	}
	
	//方向盘往右转
	public void MoveToRight()
	{
		inputSteerAngle = 1;
	}
	
	//方向盘程直线行驶
	public void MoveToForward()
	{
		inputSteerAngle = 0;
	}

	//方向盘车轮角度变化
	public void MoveToSteerWheel(float _inputSteerAngle)
	{
		inputSteerAngle = _inputSteerAngle;
	}
	
	//车子向前行驶
	public void MoveToFront()
	{
		// Both ramps restart from 0, so torque builds up again from nothing after each press.
		currentForwardMotorTorque = 0;
		backMotorTorque = 0;
		inputMotorTorque = 1;
	}
	
	//车子向后行驶
	public void MoveToBack()
	{
		currentForwardMotorTorque = 0;
		backMotorTorque = 0;

		inputMotorTorque = -1;
		
		// Also triggers the camera follow script's Brake through the CamCarControl singleton.
		Singleton<CamCarControl>.Instance.m_camSmoothFollow.Brake ();
	}
	
	//停止车子的向前或向后行驶
	public void MoveToNull()
	{
		currentForwardMotorTorque = 0;
		backMotorTorque = 0;

		inputMotorTorque = 0;
		// Releasing throttle also releases the handbrake, which MoveHandBrake otherwise leaves on.
		inputHandBrakeTorque = 0;
	}
	//控制车辆的手刹	
	public void MoveHandBrake()
	{
		inputMotorTorque = 0;
		inputHandBrakeTorque = 1;
	}

	//UI点击后开启拖车
	public void UseTrailer()
	{
		// Trial levels send the request to the CarTrigger on this GameObject; all other level
		// types use CarSetting.
		if(GlobalData.GetGameLevelType() != GameLevelType.Trial)
		{
			m_carSetting.UseTrailer();
		}
		else
		{
			gameObject.GetComponent<CarTrigger>().UseTrailer();
		}
	}
	
	//UI点击后使用急救包
	public void UseRepair()
	{
		CarDamage carDamage = transform.GetComponent<CarDamage>();
		if(carDamage != null)
		{
			// Repair happens only when a CarDamage component is on this GameObject.
			carDamage.UseRepair();
		}
	}

	#endregion

	#region DelegateEvent


	public void OnResetPositionListener()
	{
		// After a reset, throttle, handbrake and steering target all return to rest.
		MoveToNull();
		MoveToForward();
	}

	#endregion

	#region NotifyEvent

	/// <summary>
	/// 暂停游戏事件通知时
	/// 停止 car extremeinput脚本
	/// </summary>
	public void OnPauseGame()
	{
		// An inactive GameObject keeps its input state during a pause.
		if(!gameObject.activeSelf)
		{
			return;
		}
		
		MoveToNull();
	}
	#endregion
}
