/*
 * Turns the drive and brake slip set by CarControl into WheelCollider motor and brake torque every
 * physics step, then samples the ground contact for slip and drift readings. The drive force
 * follows a curve that peaks at performancePeak. CalculationFrictionPeak must run after
 * performancePeak or the forward gripRange changes. Until it first runs, both stored slips are
 * zero and the curve gives no drive force at all.
 */
using UnityEngine;

/// <summary>
/// 车轮控制类：把CarControl每一步给出的驱动滑动和刹车滑动换算成WheelCollider的力矩(驱动按摩擦力曲线，
/// 刹车随刹车滑动增大)，并记录着地状态和滑动信息(刹车痕、烟雾用)。
/// </summary>
public class CarWheel : MonoBehaviour
{
    [HideInInspector]
    public CarFrictionCurve forwardFrictionCurve = new CarFrictionCurve();     //前移方向摩擦力曲线
    [HideInInspector]
    public CarFrictionCurve sidewaysFrictionCurve = new CarFrictionCurve();    //侧移方向摩擦力曲线
    [HideInInspector]
    public float motorForceFactor = 1.0f;       //马达动力输出比例
    [HideInInspector]
    public float brakeForceFactor = 1.0f;       //刹车输出比例
    [HideInInspector]
    public float sidewaysDriftFriction = 1.0f;  //漂移摩擦系数
    [HideInInspector]
    public float sidewaysForceFactor = 1.0f;    //横向抓地力
    [HideInInspector]
    public float performancePeak = 5.0f;        //马达性能峰值(最佳滑动)
    [HideInInspector]
    public float MaxStaticFriction = 2000f;     //轮胎静止摩擦力(滑动为BASE_SLIP时轮胎给出的力)

    private const float BASE_SLIP = 5.0f;       //未升级时的最佳滑动(CarControl.motorPerformancePeak的最小值)

    [HideInInspector]
    public float inputMotorTorqueSlip;          //输入驱动滑动(CarControl每步设定)
    [HideInInspector]
    public float inputBrakeTorqueSlip;          //输入刹车滑动(CarControl每步设定)

    [HideInInspector]
    public bool m_onGround;                     //是否在地面上

    private WheelCollider m_wheelCollider;
    private WheelHit m_wheelHit;

    private float m_forwardPeakSlip;            //最佳滑动
    private float m_forwardMaxSlip;             //最大滑动(超过即抱死)
    private float m_forwardSlipRatio;
    private float m_sidewaysSlipRatio;
    private float m_driftFactor;

    private void FixedUpdate()
    {
        WheelCollider _wheelCollider = getWheelCollider();
        m_onGround = _wheelCollider.GetGroundHit(out m_wheelHit);

        // 驱动滑动按前移曲线换算成力，刹车滑动按grip成比例换算成力(刹车越强车轮越易抱死，由车轮与地面表现)，再乘半径成力矩
        float _motorForce = Evaluate(forwardFrictionCurve, Mathf.Abs(inputMotorTorqueSlip)) * MaxStaticFriction * motorForceFactor;
        // Braking grows linearly with brake slip. Grip 1, slip 5, MaxStaticFriction 2000 and
        // factor 1 give 2000 N, which becomes 700 N·m of brake torque at radius 0.35.
        float _brakeForce = forwardFrictionCurve.grip * Mathf.Abs(inputBrakeTorqueSlip) / BASE_SLIP * MaxStaticFriction * brakeForceFactor;
        // The sign of the drive slip sets the direction, while the force comes from its magnitude.
        _wheelCollider.motorTorque = (inputMotorTorqueSlip < 0 ? -_motorForce : _motorForce) * _wheelCollider.radius;
        _wheelCollider.brakeTorque = _brakeForce * _wheelCollider.radius;

        if (m_onGround)
        {
            m_forwardSlipRatio = m_wheelHit.forwardSlip;
            m_sidewaysSlipRatio = m_wheelHit.sidewaysSlip;
            // 横向滑动超过抓地范围(乘横向抓地力)时进入漂移
            m_driftFactor = Mathf.Abs(m_sidewaysSlipRatio) > sidewaysFrictionCurve.gripRange * sidewaysForceFactor ? Mathf.Clamp01(sidewaysDriftFriction) : 0f;
        }
        else
        {
            m_forwardSlipRatio = 0f;
            m_sidewaysSlipRatio = 0f;
            m_driftFactor = 0f;
        }
    }

    /// <summary>
    /// 关闭时(暂停等)不再输出力矩
    /// </summary>
    private void OnDisable()
    {
        // WheelCollider keeps its last torque values, so they are zeroed here to stop a disabled
        // wheel from still driving or braking.
        getWheelCollider().motorTorque = 0f;
        getWheelCollider().brakeTorque = 0f;
    }

    /// <summary>
    /// 参数设定后重新计算最佳滑动和最大滑动
    /// </summary>
    public void CalculationFrictionPeak()
    {
        m_forwardPeakSlip = performancePeak;
        m_forwardMaxSlip = performancePeak + forwardFrictionCurve.gripRange;
    }

    /// <summary>
    /// 摩擦力曲线(以BASE_SLIP的滑动为1)：滑动越大力越大，到最佳滑动为grip倍，之后在gripRange内降到drift倍，
    /// 再按driftSlope下降(不低于0)；最佳滑动越高(动力升级)，轮胎能给出的力越大
    /// </summary>
    private float Evaluate(CarFrictionCurve curve, float slip)
    {
        if (slip <= m_forwardPeakSlip)
            return curve.grip * slip / BASE_SLIP;
        // Take peak 5, gripRange 2, grip 1, drift 0.6 and driftSlope 0.1. Slip 2.5 gives 0.5, slip
        // 6 gives 0.8, and slip 10 gives 0.6 − 0.3 = 0.3. Raising the peak to 7.5 lets the first
        // branch reach 1.5 and scales the later values by 1.5.
        float _peak = m_forwardPeakSlip / BASE_SLIP;
        if (slip <= m_forwardMaxSlip)
            return Mathf.Lerp(curve.grip, curve.drift, Mathf.InverseLerp(m_forwardPeakSlip, m_forwardMaxSlip, slip)) * _peak;
        return Mathf.Max(0f, curve.drift - curve.driftSlope * (slip - m_forwardMaxSlip)) * _peak;
    }

    public WheelCollider getWheelCollider()
    {
        if (null == m_wheelCollider)
            m_wheelCollider = GetComponent<WheelCollider>();
        return m_wheelCollider;
    }

    public float getForwardPeakSlip()
    {
        return m_forwardPeakSlip;
    }

    public float getForwardMaxSlip()
    {
        return m_forwardMaxSlip;
    }

    /// <summary>
    /// These getters return values from the latest physics step; a wheel off the ground reports
    /// zeros.
    /// </summary>
    public float getForwardSlipRatio()
    {
        return m_forwardSlipRatio;
    }

    public float getSidewaysSlipRatio()
    {
        return m_sidewaysSlipRatio;
    }

    public float getDriftFactor()
    {
        return m_driftFactor;
    }
}
