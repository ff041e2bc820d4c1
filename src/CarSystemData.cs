using UnityEngine;

[System.Serializable]
public class CarSystemData
{
    /// <summary>
    /// 是否启用牵拉器.
    /// </summary>
    public bool tractionHelperAction;
    /// <summary>
    /// 偏移痕迹相对于车轮的位置.
    /// </summary>
    public float skidmarksOffset;

    #region CarControl
    /// <summary>
    /// The max steer angle.角度
    /// </summary>
    [Range(35, 45)]
    [Header("CarContol")]
    public float MaxSteerAngle = 45;
    /// <summary>
    /// The max motor torque.动力
    /// </summary>
    [Range(8, 30)]
    public float MaxMotorTorque = 15.0f;
    /// <summary>
    /// The max brake torque.刹车
    /// </summary>
    [Range(2,15)]
    public float MaxBrakeTorque = 7.0f;

    /// <summary>
    /// The motor performance peak.顶峰动力
    /// </summary>
    [Range(4, 15)]
    public float motorPerformancePeak = 5.0f;
    /// <summary>
    /// The motor force factor.动力传动系数
    /// </summary>
    public float motorForceFactor = 1.0f;
    /// <summary>
    /// The break force factor.刹车乘数
    /// </summary>
    public float brakeForceFactor = 1.0f;

    /// <summary>
    /// The sideways drift friction.漂移的侧面摩擦.
    /// </summary>
    public float sidewaysDriftFriction = 1.0f;

    /// <summary>
    /// The front sideways grip.前部侧向抓力.
    /// </summary>
    public float frontSidewaysGrip = 1.0f;
    /// <summary>
    /// The back sideways grip.后部侧向抓力.
    /// </summary>
    public float backSidewaysGrip = 1.0f;

    /// <summary>
    /// Wheel friction curve vertical.
    /// </summary>
    public CarFrictionCurve forwardWheelFriction = new CarFrictionCurve();

    /// <summary>
    /// Wheel friction curve horizonal.
    /// </summary>
    public CarFrictionCurve sideswayWheelFriction = new CarFrictionCurve();
    /// <summary>
    /// The max static friction.
    /// </summary>
    public float MaxStaticFriction = 2000.0f;
    #endregion

    /// <summary>
    /// The air drag.空气动力阻力
    /// </summary>
    public float airDrag = 6.6f;
    /// <summary>
    /// The friction drag.滚动阻力
    /// </summary>
    public float frictionDrag = 30f;
    /// <summary>
    /// Is the speed limit.
    /// </summary>
    public bool isMaxSpeedLimit = true;
    /// <summary> 
    /// The max speed.
    /// </summary>
    public float MaxSpeed = 60f;
    /// <summary>
    /// The max speed reversing.
    /// </summary>
    public float MaxSpeedReversing = 15f;
    /// <summary>
    /// 车体失稳多少度会自动纠正.
    /// </summary>
    public float ESPThreshold = 10.0f;
    /// <summary>
    /// The ESP Strength.车体纠正失稳的力度系数
    /// </summary>
    public float ESPStrength = 100.0f;
    /// <summary>
    /// The ABS Threshold.车体防抱死功能下方的角度系数
    /// </summary>
    public float ABSThreshold = 0.25f;
    /// <summary>
    /// The TS Threshold.车体循环下方的角度系数.
    /// </summary>
    public float TCSThreshold = 0.25f;
    /// <summary>
    /// The TCS Strength.车体防失稳的力度系数.
    /// </summary>
    public float TCSStrength = 1.0f;
    /// <summary>
    /// 转向时线速度辅助的力度.
    /// </summary>
    public float steerHelperLinearVelStrength = 0.1f;
    /// <summary>
    /// 转向时角速度辅助的力度.
    /// </summary>
    public float steerHelperAngularVelStrength = 0.1f;

    /// <summary>
    /// 牵拉器.
    /// </summary>
    public float tractionHelperThreshold = 5f;
    public float tractionHelperStrength = 10f;

    /// <summary>
    /// 刹车时是否启用牵拉器.
    /// </summary>
    public bool brakeHelperAction = true;
    /// <summary>
    /// 刹车时，牵拉器一个状态的距离阈值.
    /// </summary>
    public float brakeHelperThreshold = 0.5f;
    /// <summary>
    /// 刹车时，牵拉器加速度替换值.
    /// </summary>
    public float brakeHelperStrength = 10f;

    /// <summary>
    /// 方向盘控制
    /// </summary>
    [Range(0.5f, 5f)]
    [Header("CarExtremeInputUI")]
    public float steerAngleDeltaSpeed = 2.0f;
    [Range(0.5f, 10f)]
    public float motorTorqueSpeed = 2.0f;

    /// <summary>
    /// Gets or sets the m_traction axle type.
    /// </summary>
    /// <value>The type of the m_traction axle.</value>
    [Header("CarSetting")]
    public CarSetting.TractionAxleType m_tractionAxleType = CarSetting.TractionAxleType.FourDrive;


    /// <summary>
    /// 远处出现车胎痕迹开始的时间.
    /// </summary>
    [Header("CarVisualShow")]
    /// <summary>
    /// = Value range = 0.1-3 
    /// </summary>
    public float forwardSkidmarksBegin = 1.5f;
    /// <summary>
    /// = Value range = 0.1-1 
    /// </summary>
    public float forwardSkidmarksRange = 1f;
    /// <summary>
    /// = Value range = 0.1-5 
    /// </summary>
    public float sidewaysSkidmarksBegin = 1.5f;
    /// <summary>
    /// = Value range = 0.1-5 
    /// </summary>
    public float sidewaysSkidmarksRange = 1f;
    /// <summary>
    /// = Value range = 0.1-2 
    /// </summary>
    public float skidmarksWidth = 0.5f;

    /// <summary>
    /// = Value range = 2-30 
    /// </summary>
    public float forwardSmokeBegin = 5.0f;
    /// <summary>
    /// = Value range = 1-10 
    /// </summary>
    public float forwardSmokeRange = 3f;
    /// <summary>
    /// = Value range = 2-30 
    /// </summary>
    public float sidewaysSmokeBegin = 4.0f;
    /// <summary>
    /// = Value range = 1-10 
    /// </summary>
    public float sidewaysSmokeRange = 3f;
    /// <summary>
    /// = Value range = 0-5 
    /// </summary>
    public float smokeStartTime = 2f;
    /// <summary>
    /// = Value range = 1-10 
    /// </summary>
    public float smokePeakTime = 8f;
    /// <summary>
    /// = Value range = 1-10 
    /// </summary>
    public float smokeMaxTime = 10.0f;

    /// <summary>
    /// The mass.
    /// </summary>
    [Header("Rigidbody")]
    public float mass = 1200.0f;

    /// <summary>
    /// The drag.
    /// </summary>
    public float Drag = 0.05f;

    /// <summary>
    /// The angular drag.
    /// </summary>
    public float angularDrag = 0.5f;
}
