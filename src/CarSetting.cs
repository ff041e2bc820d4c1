using UnityEngine;
using WelveVo;

public class CarSetting : MonoBehaviour
{

    /// <summary>
    /// Car stabiliser mode.
    /// </summary>
    public enum CarStabilizerMode
    {
        Normal=1,
        Offroad = 2, 				    // For unpaved roads 
        Comfort = 3, 					//  Paved road 
        Sport = 4,						// Racetrack 
    };

    /// <summary>
    /// Traction axle type.
    /// </summary>
    public enum TractionAxleType
    {
        Front = 1,				// Front wheel drive 
        Back = 2,  				// Rear drive 
        FourDrive = 3				// Four driving wheel 
    };

    /// <summary>
    /// Stabilizer value for unpaved roads.
    /// </summary>
    private float STAB_OFFROAD = 0.25f;
    /// <summary>
    /// Stabilizer value for paved roads.
    /// </summary>
    private float STAB_COMFORT = 0.8f;
    /// <summary>
    /// Stabilizer value for racetracks.
    /// </summary>
    private float STAB_SPORT = 1f;

    /// <summary>
    /// Setting stabilizer mode.
    /// </summary>
    public CarStabilizerMode stabilizerMode=CarStabilizerMode.Normal;
	/// The current stabilizer value. 
    private float newStabilizer;

    /// <summary>
    /// The stabilizer factor.
    /// </summary>
    public float stabilizerFactor = 1.0f;
	/// <summary>
	/// The m_car control.
	/// </summary>
	private CarControl m_carControl;
	/// <summary>
	/// The m_car extreme input U.
	/// </summary>
	private CarExtremeInputUI m_carExtremeInputUI;
	/// <summary>
	/// The detect layer.
	/// </summary>
	public LayerMask detectLayer = -1;

    /// <summary>
    /// The m_auto steer level. 
    /// </summary>
    public float m_autoSteerLevel = 1.0f;

    /// <summary>
    /// The steer level flag.
    /// </summary>
    public bool m_espLevel = true;
    /// <summary>
    /// The m_auto motor max.
    /// </summary>
    public bool m_autoMotorMax = true;
    /// <summary>
    /// The m_auto brake max.
    /// </summary>
    public bool m_autoBrakeMax = true;
    /// <summary>
    /// Whether to read data from databases Upgrade.
    /// </summary>
    [Header("IsReadUpgradeData")]
    public bool IsReadUpgradeData;
    /// <summary>
    /// Whether to use the current grade values set here instead of the stored upgrade data.
    /// </summary>
    public bool IsDetectCurrentGrade;
    /// <summary>
    /// Gets or sets the m_traction axle type.
    /// </summary>
    /// <value>The type of the m_traction axle.</value>
    public TractionAxleType m_tractionAxleType = TractionAxleType.Front;
    #region Auto
    [Header("Power")]
    /// <summary>
    /// No car upgrade, 0 engine power.
    /// </summary>
    public float minMotorPerformancePeak = 5.0f;
    /// <summary>
    /// Full upgrade, full engine power.
    /// </summary>
    public float maxMotorPerformancePeak = 10.0f;
    /// <summary>
    /// The current level.
    /// </summary>
    public int currentPowerGrade = 5;
    [Header("Control")]
    /// <summary>
    /// No upgrade, 0 steering wheel.
    /// </summary>
    public float minSteerAngleDeltaSpeed = 2f;
    /// <summary>
    /// Full upgrade, full steering wheel.
    /// </summary>
    public float maxSteerAngleDeltaSpeed = 5.0f;
    /// <summary>
    /// The current level.
    /// </summary>
    public int currentControlGrade = 5;
    [Header("Brake")]
    /// <summary>
    /// No upgrades, the speed of 0 brakes.
    /// </summary>
    public float minMaxBrakeTorque = 7.0f;
    /// <summary>
    /// Complete upgrade, the fastest 
    /// </summary>
    public float maxMaxBrakeTorque = 15.0f;
    /// <summary>
    /// The current level.
    /// </summary>
    public int currentBrakeGrade = 5;
    #endregion


    /// <summary>
    /// Awakes this instance.
    /// </summary>
    void Awake()
    {
		m_carControl = transform.GetComponent<CarControl>();
		m_carExtremeInputUI = transform.GetComponent<CarExtremeInputUI>();

        m_carControl.autoBrakeMax = m_autoBrakeMax;               // Auto fastest brake? 
        m_carControl.autoMotorMax = m_autoMotorMax;                // Automatically transfer to the highest speed?
        if(IsReadUpgradeData)
        {
            InitData();
        }
    }

    void Start()
    {
        setCarTractionAxleType();
        m_carControl.autoBrakeMax = m_autoBrakeMax;               // Auto fastest brake? 
        m_carControl.autoSteerMax = m_espLevel;       // Whether stable mode (prevent car skid) ESP
        m_carControl.autoMotorMax = m_autoMotorMax;                // Automatically transfer to the highest speed?
    }

    /// <summary>
    /// Updates this instance.
    /// </summary>
    void Update()
    {
        switch (stabilizerMode)
        {
            case CarStabilizerMode.Normal:
                float x = m_carControl.rigidbody.velocity.magnitude;
                if (x < 3.25f)
                    newStabilizer = STAB_OFFROAD;
                else if (x < 19.5f)
                    newStabilizer = STAB_COMFORT;
                else
                    newStabilizer = STAB_SPORT;
                break;
            case CarStabilizerMode.Offroad:
                newStabilizer = STAB_OFFROAD;
                break;
            case CarStabilizerMode.Comfort:
                newStabilizer = STAB_COMFORT;
                break;
            case CarStabilizerMode.Sport:
                newStabilizer = STAB_SPORT;
                break;
        }

        m_carControl.antiRollFactorSlip = newStabilizer * stabilizerFactor;
    }
	/// <summary>
	/// Data of the init.
	/// </summary>
	void InitData()
    {
        UserCarStruct userCarStruct = Table_UserCar.QueryRow(GameData.GetPlayerCarID());
        // read Car Motor force 
        float factor = IsDetectCurrentGrade ? currentPowerGrade * 0.1f : userCarStruct.powerGrade * 0.1f;
        m_carControl.motorPerformancePeak = Mathf.Lerp(minMotorPerformancePeak, maxMotorPerformancePeak, factor);	
		// read Car control 
        factor = IsDetectCurrentGrade ? currentControlGrade * 0.1f : userCarStruct.controlGrade * 0.1f;
        m_carExtremeInputUI.steerAngleDeltaSpeed = Mathf.Lerp(minSteerAngleDeltaSpeed, maxSteerAngleDeltaSpeed, factor);
		// read Car brake 
        factor = IsDetectCurrentGrade ? currentBrakeGrade * 0.1f : userCarStruct.brakeGrade * 0.1f;
        m_carControl.MaxBrakeTorque = Mathf.Lerp(minMaxBrakeTorque, maxMaxBrakeTorque, factor);			
	}
	/// <summary>
	/// Sets the type of the car traction axle.
	/// </summary>
	void setCarTractionAxleType()
	{
		switch (m_tractionAxleType)
		{
		    case TractionAxleType.Front:
			    // Traction axle type = Front wheel drive 
			    m_carControl.motorForceFactor = 2.0f;					        // Configure engine power 
			    m_carControl.motorBalance = 0.0f;				// Configure engine power distribution, 0 for to front, 1 for to back, 0.5 for 4WD 
			    break;
		    case TractionAxleType.Back:
			    // Traction axle type = Rear drive 
			    m_carControl.motorForceFactor = 2.0f;					        // Configure engine power 
			    m_carControl.motorBalance = 1.0f;				// Configure engine power distribution, 0 for to front, 1 for to back, 0.5 for 4WD 
			    break;
		    case TractionAxleType.FourDrive:
			    // Traction axle type = Four driving wheel 
			    m_carControl.motorForceFactor = 1.0f;					        // Configure engine power 
			    m_carControl.motorBalance = 0.5f;				// Configure engine power distribution, 0 for to front, 1 for to back, 0.5 for 4WD 
			    break;
		    default:
			    Debug.LogWarning("什么玩意，怎么弄都报错了。。。我需要的数据在需要的数据在需要的数据");
            break;
		}
	}

    /// <summary>
    /// Gets the car ABS.
    /// </summary>
    /// <returns>The car ABS.</returns>
    public bool getCarABS() 
	{
		return m_autoBrakeMax;
	}
    /// <summary>
    /// Gets the car ESP.
    /// </summary>
    /// <returns>The car ESP.</returns>
    public bool getCarESP() 
	{
		return m_espLevel;
	}
    /// <summary>
    /// Gets the car TC.
    /// </summary>
    /// <returns>The car TC.</returns>
    public bool getCarTC() 
	{
		return m_autoMotorMax;
	}
    /// <summary>
    /// Configure the auto-brake device.
    /// </summary>
    /// <param name="state">If set to <c>true</c> state.</param>
    public void setCarABS(bool state = true) 
	{
        m_autoBrakeMax = state;
		m_carControl.autoBrakeMax = m_autoBrakeMax;
	}
    /// <summary>
    /// Configure steering stabilization device.
    /// </summary>
    /// <param name="state">If set to <c>true</c> state.</param>
    public void setCarESP(bool state = true) 
	{
        m_espLevel = state;
		m_carControl.autoSteerMax = m_espLevel;
	}
    /// <summary>
    /// Configure driving system.
    /// </summary>
    /// <param name="state">If set to <c>true</c> state.</param>
    public void setCarTC(bool state = true) 
	{
        m_autoMotorMax = state;
		m_carControl.autoMotorMax = m_autoMotorMax;

    }

    /// <summary>
    /// 设置位置
    /// </summary>
    /// <param name="tran_Position">目标位置的Transform.</param>
    /// <param name="resetRigidbody">停下刚体.</param>
    public void SetPosition(Transform tran_Position, bool resetRigidbody = false)
    {
        if (null != tran_Position)
        {
            SetPosition(tran_Position.position, tran_Position.eulerAngles, resetRigidbody);
        }
    }
    public void SetPosition(Vector3 originPosition, Vector3 originEulerAngle, bool resetRigidbody = false)
    {
        transform.position = originPosition;
        transform.rotation = Quaternion.Euler(originEulerAngle);

        if (resetRigidbody)//是否重置刚体速度
        {
            GetComponent<Rigidbody>().velocity = Vector3.zero;
            GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            if (null != OnResetPosition)
            {
                OnResetPosition();
            }
        }
    }
    /// <summary>
    /// 使用拖车
    /// </summary>
    public void UseTrailer()
    {
        Vector3 endPosition = transform.position;
        endPosition.y += 3;
        RaycastHit hit;
        //射线检测当前Terrain的高度.
        if (Physics.Raycast(transform.position, Vector3.up, out hit, 5, detectLayer))
        {
            endPosition.y = hit.point.y - 0.5f;
        }
        Vector3 eulerAngle = transform.eulerAngles;
        eulerAngle.z = 0;
        eulerAngle.x = 0;
        SetPosition(endPosition, eulerAngle);
    }

    #region 重置位置监听
    private static System.Action OnResetPosition;

    public static void RegisterOnResetPositionListener(System.Action listener)
    {
        OnResetPosition += listener;
    }
    public static void UnRegisterOnResetPositionListener(System.Action listener)
    {
        OnResetPosition -= listener;
    }
    #endregion
}
