/*
 * Loads, restores and saves a car's tuning values as JSON files named carName + grade + ".json" in
 * a fixed folder. LoadData and RecoveryData read a file and deserialize it with Newtonsoft.Json;
 * PullData then copies each value into CarControl, CarExtremeInputUI, CarSetting, CarVisualShow
 * and the Rigidbody. SaveData gathers the same values through PushData and overwrites the file for
 * carSyetemGrade. InitAwake must run first, as Awake does, so the component references and carName
 * are set.
 */
using UnityEngine;
using System.IO;
using Newtonsoft.Json;

/*-------------------------注意：汽车系统jason数据的初始值以及数据类型必须与resources/GameData/CarSystem/carsystemdata.json数据文件中一致- -----------------------------*/
public class CarSetUp : MonoBehaviour 
{
	//文件路径
	public static string filePath = @"Assets\Resources\GameData\CarSystem\";
	
	//调取不同car的编号
	public string                   carName = string.Empty;                
	
	//调取不同Syetem的编号
	public int						carSyetemGrade         = 1;                
	
	/// <summary>
	/// All five references come from this GameObject in InitAwake. PullData and PushData use each
	/// of them without null checks, so all five components must be present.
	/// </summary>
	private CarControl				m_carControl;
	private CarExtremeInputUI 		m_carExtremeInputUI;
	private CarSetting 				m_carSetting;
	private CarVisualShow           m_carVisualShow;
	
	private Rigidbody                m_rigidbody;
	
	private void Awake()
	{
		InitAwake();
	}
	
	public void InitAwake()
	{
		m_carControl = gameObject.GetComponent<CarControl>();
		m_carExtremeInputUI = gameObject.GetComponent<CarExtremeInputUI>();
		m_carSetting = gameObject.GetComponent<CarSetting>();
		m_carVisualShow = gameObject.GetComponent<CarVisualShow>();
		
		m_rigidbody = gameObject.GetComponent<Rigidbody> ();
		
		// With no name set in the Inspector, the GameObject's name becomes part of every file
		// path.
		if(string.IsNullOrEmpty(carName))
		{
			carName = gameObject.name;
		}
	}
	
	//加载汽车系数
	public void LoadData(int _carSyetemGrade)
	{
		string jsonData = string.Empty;
		
		// If the file is missing, the exception from File.OpenRead reaches the caller and no
		// values are applied.
		FileStream jsonLoaded = File.OpenRead(filePath + carName + _carSyetemGrade + ".json");
		StreamReader sr = new StreamReader(jsonLoaded);
		jsonData = sr.ReadToEnd();
		sr.Close();
		jsonLoaded.Close();
		
		// PullData returns at once if deserializing yields null, leaving every current value
		// unchanged.
		CarSystemData carSystemData = JsonConvert.DeserializeObject<CarSystemData>(jsonData);
		
		PullData(carSystemData);
	}
	
	//恢复默认值
	public void RecoveryData()
	{
		string jsonData = string.Empty;
		
		FileStream jsonLoaded = File.OpenRead(filePath + carName + carSyetemGrade + ".json");
		StreamReader sr = new StreamReader(jsonLoaded);
		jsonData = sr.ReadToEnd();
		sr.Close();
		jsonLoaded.Close();
		
		CarSystemData carSystemData = JsonConvert.DeserializeObject<CarSystemData>(jsonData);
		
		PullData(carSystemData);
		
		Debug.Log("Recovery Success");
	}

	/// <summary>
	/// 保存car系统数据
	/// </summary>
	public void SaveData()
	{
		
		CarSystemData carSystemData;

		// 导出数据
		PushData(out carSystemData);
		
		// 转换json
		string jsonData = JsonConvert.SerializeObject(carSystemData);

		// 存储文件
		if(File.Exists(filePath + carName + carSyetemGrade + ".json")) 
		{ 
			File.Delete(filePath + carName + carSyetemGrade + ".json"); 
		} 
		FileStream jsonFile = File.Create(filePath + carName + carSyetemGrade + ".json"); 
		StreamWriter sw = new StreamWriter(jsonFile); 
		sw.Write(jsonData);
		// Flush pushes the buffered text to the stream before both are closed.
		sw.Flush(); 
		sw.Close(); 
		jsonFile.Close();

		Debug.Log("Save Success");
	}

	/// <summary>
	/// Copies each loaded value onto the component that uses it, grouped as steering and torque,
	/// engine, friction, drag, speed limits, assist systems, input ramp rates, drive axle, skid
	/// marks, smoke and rigidbody. PushData reads the same fields back, so a load followed by a
	/// save keeps the values.
	/// </summary>
	private void PullData(CarSystemData carSystemData)
	{
		if(carSystemData == null)
		{
			return;
		}
		
		//汽车最大转弯度数
		m_carControl.MaxSteerAngle = carSystemData.MaxSteerAngle;
		
		//汽车最大速度
		m_carControl.MaxMotorTorque = carSystemData.MaxMotorTorque;
		m_carControl.MaxBrakeTorque = carSystemData.MaxBrakeTorque;
		
		//汽车发动机
		m_carControl.motorPerformancePeak	= carSystemData.motorPerformancePeak; 
		m_carControl.motorForceFactor		= carSystemData.motorForceFactor;   
		m_carControl.brakeForceFactor		= carSystemData.brakeForceFactor;    
		
		//汽车摩擦力
		m_carControl.sidewaysDriftFriction	= carSystemData.sidewaysDriftFriction;
		m_carControl.frontSidewaysGrip		= carSystemData.frontSidewaysGrip;
		m_carControl.backSidewaysGrip		= carSystemData.backSidewaysGrip;			 
		m_carControl.forwardWheelFriction	= carSystemData.forwardWheelFriction;		
		m_carControl.sideswayWheelFriction	= carSystemData.sideswayWheelFriction;		
		m_carControl.MaxStaticFriction		= carSystemData.MaxStaticFriction;
		
		//空气阻力
		m_carControl.airDrag				= carSystemData.airDrag;
		
		//摩擦力阻力
		m_carControl.frictionDrag			= carSystemData.frictionDrag;
		
		//速度要求
		m_carControl.isMaxSpeedLimit		= true; 
		// The speed limit is forced on for both CarControl and the loaded object, whatever the
		// file contains. After a load, a save therefore always stores true.
		carSystemData.isMaxSpeedLimit = true;
		m_carControl.MaxSpeed				= carSystemData.MaxSpeed;
		m_carControl.MaxSpeedReversing		= carSystemData.MaxSpeedReversing;
		
		//ESP强度系数
		m_carControl.ESPThreshold			= carSystemData.ESPThreshold;
		m_carControl.ESPStrength			= carSystemData.ESPStrength;
		
		//ABS系数
		m_carControl.ABSThreshold			= carSystemData.ABSThreshold;
		
		//TCS阈值
		m_carControl.TCSThreshold			= carSystemData.TCSThreshold;	
		
		//TCS强度
		m_carControl.TCSStrength			= carSystemData.TCSStrength;		
		
		//转向辅助
		m_carControl.steerHelperLinearVelStrength  = carSystemData.steerHelperLinearVelStrength;
		m_carControl.steerHelperAngularVelStrength = carSystemData.steerHelperAngularVelStrength;
		
		//牵引辅助
		m_carControl.tractionHelperAction	= carSystemData.tractionHelperAction;
		m_carControl.tractionHelperThreshold= carSystemData.tractionHelperThreshold;
		m_carControl.tractionHelperStrength	= carSystemData.tractionHelperStrength;		
		
		//制动辅助
		m_carControl.brakeHelperAction		= carSystemData.brakeHelperAction;
		m_carControl.brakeHelperThreshold	= carSystemData.brakeHelperThreshold;
		m_carControl.brakeHelperStrength	= carSystemData.brakeHelperStrength;
		
		
		//输入蓄力
		//控制转弯力度的蓄力值
		m_carExtremeInputUI.steerAngleDeltaSpeed  = carSystemData.steerAngleDeltaSpeed;
		
		//发动机动力蓄力值
		m_carExtremeInputUI.motorTorqueSpeed      = carSystemData.motorTorqueSpeed;

		// The drive axle setting goes to CarSetting and not CarControl.
		m_carSetting.m_tractionAxleType = carSystemData.m_tractionAxleType;
		
		//痕迹系数
		/// <summary>
		/// 向前行驶打出痕迹的阈值
		/// </summary>
		m_carVisualShow.forwardSkidmarksBegin	= carSystemData.forwardSkidmarksBegin;
		
		/// <summary>
		/// 向前行驶打出痕迹的范围		
		/// </summary>
		m_carVisualShow.forwardSkidmarksRange	= carSystemData.forwardSkidmarksRange;
		
		/// <summary>
		/// 横行打出痕迹的阈值
		/// </summary>					
		m_carVisualShow.sidewaysSkidmarksBegin	= carSystemData.sidewaysSkidmarksBegin;
		
		/// <summary>
		/// 横行打出痕迹的范围					
		/// </summary>
		m_carVisualShow.sidewaysSkidmarksRange	= carSystemData.sidewaysSkidmarksRange;
		
		/// <summary>
		/// 痕迹宽度				
		/// </summary>
		m_carVisualShow.skidmarksWidth			= carSystemData.skidmarksWidth;
		
		/// <summary>
		/// 痕迹离地面的高度				
		/// </summary>
		m_carVisualShow.skidmarksOffset			= carSystemData.skidmarksOffset;
		
		//烟雾系数
		/// <summary>
		/// 向前行驶产生烟雾的阈值
		/// </summary>
		m_carVisualShow.forwardSmokeBegin				= carSystemData.forwardSmokeBegin;
		
		/// <summary>
		/// 向前行驶产生烟雾的范围
		/// </summary>
		m_carVisualShow.forwardSmokeRange				= carSystemData.forwardSmokeRange;
		
		/// <summary>
		/// 横行产生烟雾的阈值
		/// </summary>
		m_carVisualShow.sidewaysSmokeBegin				= carSystemData.sidewaysSmokeBegin;
		
		/// <summary>
		/// 横行产生烟雾的范围
		/// </summary>
		m_carVisualShow.sidewaysSmokeRange				= carSystemData.sidewaysSmokeRange;
		
		/// <summary>
		/// 赋值玩家停车开始出现烟雾的时间点
		/// </summary>
		m_carVisualShow.smokeStartTime					= carSystemData.smokeStartTime;
		
		/// <summary>
		/// 烟雾量发力在1单位的时间
		/// </summary> 
		m_carVisualShow.smokePeakTime					= carSystemData.smokePeakTime;
		
		/// <summary>
		/// 烟雾量最大值在多少单位时间到达
		/// </summary>
		m_carVisualShow.smokeMaxTime					= carSystemData.smokeMaxTime;
		
		//刚体参数
		/// <summary>
		/// 刚体参数
		/// </summary>
		m_rigidbody.mass				= carSystemData.mass;
		m_rigidbody.drag				= carSystemData.Drag;
		m_rigidbody.angularDrag			= carSystemData.angularDrag;
	}

	/// <summary>
	/// Builds a new data object each call and fills it from the live components, mirroring every
	/// assignment in PullData in the same order.
	/// </summary>
	private void PushData(out CarSystemData carSystemData)
	{
		carSystemData = new CarSystemData();
		//汽车最大转弯度数
		carSystemData.MaxSteerAngle = m_carControl.MaxSteerAngle;
		
		//汽车最大速度
		carSystemData.MaxMotorTorque = m_carControl.MaxMotorTorque;
		carSystemData.MaxBrakeTorque = m_carControl.MaxBrakeTorque;
		
		//汽车发动机
		carSystemData.motorPerformancePeak = m_carControl.motorPerformancePeak; 
		carSystemData.motorForceFactor = m_carControl.motorForceFactor;    
		carSystemData.brakeForceFactor = m_carControl.brakeForceFactor;    
		
		//汽车摩擦力
		carSystemData.sidewaysDriftFriction = m_carControl.sidewaysDriftFriction;
		carSystemData.frontSidewaysGrip		= m_carControl.frontSidewaysGrip;		   
		carSystemData.backSidewaysGrip		= m_carControl.backSidewaysGrip;				     
		carSystemData.forwardWheelFriction	= m_carControl.forwardWheelFriction;		 
		carSystemData.sideswayWheelFriction	= m_carControl.sideswayWheelFriction;		 
		carSystemData.MaxStaticFriction		= m_carControl.MaxStaticFriction;
		
		//空气阻力
		carSystemData.airDrag				= m_carControl.airDrag;
		
		//摩擦力阻力
		carSystemData.frictionDrag			= m_carControl.frictionDrag;
		
		//速度要求
		carSystemData.isMaxSpeedLimit		= m_carControl.isMaxSpeedLimit; 
		carSystemData.MaxSpeed				= m_carControl.MaxSpeed;
		carSystemData.MaxSpeedReversing		= m_carControl.MaxSpeedReversing;
		
		//ESP强度系数
		carSystemData.ESPThreshold			= m_carControl.ESPThreshold;
		carSystemData.ESPStrength			= m_carControl.ESPStrength;
		
		
		//ABS系数
		carSystemData.ABSThreshold			= m_carControl.ABSThreshold;
		
		//TCS阈值
		carSystemData.TCSThreshold			= m_carControl.TCSThreshold;	
		
		//TCS强度
		carSystemData.TCSStrength			= m_carControl.TCSStrength;		
		
		//转向辅助
		carSystemData.steerHelperLinearVelStrength  = m_carControl.steerHelperLinearVelStrength;
		carSystemData.steerHelperAngularVelStrength = m_carControl.steerHelperAngularVelStrength;
		
		//牵引辅助
		carSystemData.tractionHelperAction			= m_carControl.tractionHelperAction;
		carSystemData.tractionHelperThreshold		= m_carControl.tractionHelperThreshold;
		carSystemData.tractionHelperStrength		= m_carControl.tractionHelperStrength;		
		
		//制动辅助
		carSystemData.brakeHelperAction				= m_carControl.brakeHelperAction;
		carSystemData.brakeHelperThreshold			= m_carControl.brakeHelperThreshold;
		carSystemData.brakeHelperStrength			= m_carControl.brakeHelperStrength;
		
		
		//输入蓄力
		//控制转弯力度的蓄力值
		carSystemData.steerAngleDeltaSpeed  = m_carExtremeInputUI.steerAngleDeltaSpeed;
		
		//发动机动力蓄力值
		carSystemData.motorTorqueSpeed      = m_carExtremeInputUI.motorTorqueSpeed;

		// The drive axle type is read back from CarSetting, the same component PullData wrote it
		// to.
		carSystemData.m_tractionAxleType = m_carSetting.m_tractionAxleType;
		
		//痕迹系数
		/// <summary>
		/// 向前行驶打出痕迹的阈值
		/// </summary>
		carSystemData.forwardSkidmarksBegin		= m_carVisualShow.forwardSkidmarksBegin;
		
		/// <summary>
		/// 向前行驶打出痕迹的范围		
		/// </summary>
		carSystemData.forwardSkidmarksRange		= m_carVisualShow.forwardSkidmarksRange;
		
		/// <summary>
		/// 横行打出痕迹的阈值
		/// </summary>					
		carSystemData.sidewaysSkidmarksBegin	= m_carVisualShow.sidewaysSkidmarksBegin;
		
		/// <summary>
		/// 横行打出痕迹的范围					
		/// </summary>
		carSystemData.sidewaysSkidmarksRange	= m_carVisualShow.sidewaysSkidmarksRange;
		
		/// <summary>
		/// 痕迹宽度				
		/// </summary>
		carSystemData.skidmarksWidth			= m_carVisualShow.skidmarksWidth;
		
		/// <summary>
		/// 痕迹离地面的高度				
		/// </summary>
		carSystemData.skidmarksOffset			= m_carVisualShow.skidmarksOffset;
		
		//烟雾系数
		/// <summary>
		/// 向前行驶产生烟雾的阈值
		/// </summary>
		carSystemData.forwardSmokeBegin				= m_carVisualShow.forwardSmokeBegin;
		
		/// <summary>
		/// 向前行驶产生烟雾的范围
		/// </summary>
		carSystemData.forwardSmokeRange				= m_carVisualShow.forwardSmokeRange;
		
		/// <summary>
		/// 横行产生烟雾的阈值
		/// </summary>
		carSystemData.sidewaysSmokeBegin			= m_carVisualShow.sidewaysSmokeBegin;
		
		/// <summary>
		/// 横行产生烟雾的范围
		/// </summary>
		carSystemData.sidewaysSmokeRange			= m_carVisualShow.sidewaysSmokeRange;
		
		/// <summary>
		/// 赋值玩家停车开始出现烟雾的时间点
		/// </summary>
		carSystemData.smokeStartTime				= m_carVisualShow.smokeStartTime;
		
		/// <summary>
		/// 烟雾量发力在1单位的时间
		/// </summary> 
		carSystemData.smokePeakTime					= m_carVisualShow.smokePeakTime;
		
		/// <summary>
		/// 烟雾量最大值在多少单位时间到达
		/// </summary>
		carSystemData.smokeMaxTime					= m_carVisualShow.smokeMaxTime;
		
		//刚体参数
		/// <summary>
		/// 刚体参数
		/// </summary>
		carSystemData.mass							= m_rigidbody.mass;
		// Rigidbody drag is stored under the capitalised Drag field, so LoadData reads it back
		// into the same property.
		carSystemData.Drag							= m_rigidbody.drag;
		carSystemData.angularDrag					= m_rigidbody.angularDrag;
	}
}
