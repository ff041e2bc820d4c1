/*
 * Animates a tail transform between two local positions and two local Euler rotations along
 * animation curves. Throttle, brake and speed come from the CarControl and CarGearDetect found on
 * parents. Update drives two two-state machines every frame. The position extends under full
 * throttle at high speed and slides back otherwise. The rotation lifts only when braking while the
 * position is extended, and settles back at low speed or when throttle resumes at speed. Each
 * speed threshold gets a random offset, re-rolled on state changes.
 */
using UnityEngine;

public class CarTail : MonoBehaviour 
{
    #region  属性
    /// <summary>
    /// 车尾部.
    /// </summary>
    [Header("Tail")]
    public Transform tranTail;

    /// <summary>
    /// From position.
    /// </summary>
    [Header("Position")]
    public Vector3 fromPosition;

    /// <summary>
    /// To position.
    /// </summary>
    public Vector3 toPosition;

    /// <summary>
    /// Position of the speed.
    /// </summary>
    private float speedPosition;

    /// <summary>
    /// The duration time.
    /// </summary>
    public float durationTimePosition = 0.5f;

    /// <summary>
    /// 抬起曲线.
    /// </summary>
    public AnimationCurve animationCurvePosition = new AnimationCurve(new Keyframe(0, 0.0f, 0.0f, 1f), new Keyframe(1, 1.0f, 1.0f, 0f));

    #region 速度相关
    /// <summary>
    /// The speed extend tail position.油门后抬起速度的平均值.
    /// </summary>
    [Header("Speed")]
    public float  speed_ExtendTailPosition = 75;

    /// <summary>
    /// The speed_ extend tail_ position range.油门后抬起速度的浮动值.
    /// </summary>
    public float speed_ExtendTailPositionRange = 10;

    /// <summary>
    /// The speed_ shrink tail_ position.未踩油门后抬起速度的最大值.
    /// </summary>
    public float speed_ShrinkTailPosition = 60;

    /// <summary>
    /// The speed_ shrink tail_ position range.未踩油门后抬起速度的浮动值.
    /// </summary>
    public float speed_ShrinkTailPositionRange = 10;


    /// <summary>
    /// The speed_ shrink tail_ rotation.后车抬起复原的速度最大值.
    /// </summary>
    public float speed_ShrinkTailRotation = 7.5f;

    /// <summary>
    /// The speed_ shrink tail_ rotation range.后车抬起复原的速度浮动值.
    /// </summary>
    public float speed_ShrinkTailRotationRange = 2.5f;

    #endregion
    private float valuePosition;
    private bool IsExtendTailPositionState;
    private float speedShrinkTailPosition;
    private float speedExtendTailPosition;

    private CarControl m_carControl;
    private CarGearDetect m_carGearDetect;

    /// <summary>
    /// Rotation of the speed.
    /// </summary>
    private float speedRotation;

    /// <summary>
    /// Rotation 
    /// The duration time.
    /// </summary>

    public float durationTimeRotation = 0.5f;
    /// <summary>
    /// Rotation
    /// 抬起曲线.
    /// </summary>
    public AnimationCurve animationCurveRotation = new AnimationCurve(new Keyframe(0, 0.0f, 0f, 1f), new Keyframe(1, 1.0f, 1.0f, 0f));
    /// <summary>
    /// 尾部是否正在抬起
    /// </summary>
    private bool IsExtendTailRotationState;
    /// <summary>
    /// From rotation.
    /// </summary>
    [Header("Rotation")]
    public Vector3 fromEulerAngles;

    /// <summary>
    /// To rotation.
    /// </summary>
    public Vector3 toEulerAngles;

    /// <summary>
    /// Value of rotation.
    /// </summary>
    private float valueRotation;

    /// <summary>
    /// The speed shrink tail rotation.
    /// </summary>
    private float speedShrinkTailRotation;
    #endregion

    #region 函数

    void Awake()
    {
        m_carControl = gameObject.GetComponentInParent<CarControl>();
        m_carGearDetect = gameObject.GetComponentInParent<CarGearDetect>();
        if (null == tranTail)
        {
            tranTail = transform;
        }
        // Progress runs from 0 to 1, so its rate is the inverse of the duration: 0.5 s gives 2 per
        // second. Shrinking runs at half that rate, so it takes twice as long. A duration of zero
        // makes the rate infinite.
        speedPosition = 1 / durationTimePosition;
        speedRotation = 1 / durationTimeRotation;

        valueRotation =  0;
		valuePosition = valueRotation;
        // Random.value is in [0,1], so the offset lies in ±range/2. With the defaults this gives
        // an extend threshold of 70–80, a shrink-position threshold of 55–65 and a rotation
        // threshold of 6.25–8.75.
        speedExtendTailPosition = speed_ExtendTailPosition + speed_ExtendTailPositionRange * (Random.value - 0.5f);
        speedShrinkTailPosition = speed_ShrinkTailPosition + speed_ShrinkTailPositionRange * (Random.value - 0.5f);
        speedShrinkTailRotation = speed_ShrinkTailRotation + speed_ShrinkTailRotationRange * (Random.value - 0.5f);
    }

    void Update()
    {
        if (IsExtendTailPositionState)
        {
            ExtendTailPosition();
        }
        else
        {
            ShrinkTailPosition();
        }
        if (IsExtendTailRotationState)
        {
            ExtendTailRotation();
        }
        else
        {
            ShrinkTailRotation();
        }
    }
    private void ExtendTailPosition()
    {
        // Extension holds while there is any throttle or the speed stays above the shrink
        // threshold. Progress stops growing once it passes 1, so it can end one frame-step above
        // 1.
        if (m_carControl.inputMotorTorque > 0 || m_carGearDetect.speedKMP > speedShrinkTailPosition)
        {
            if (valuePosition <= 1)
            {
                valuePosition += Time.deltaTime * speedPosition;
                tranTail.localPosition = fromPosition * (1 - animationCurvePosition.Evaluate(valuePosition)) + toPosition * animationCurvePosition.Evaluate(valuePosition);
            }
        }
        else
        {
            IsExtendTailPositionState = false;
            // Re-roll the extend threshold on leaving, so the next trigger speed differs slightly.
            speedExtendTailPosition = speed_ExtendTailPosition + speed_ExtendTailPositionRange * (Random.value - 0.5f);
        }
    }
    private void ShrinkTailPosition()
    {
        // Leaving the shrink state needs throttle input of at least 1, speed at or above the
        // extend threshold (about 75) and no rotation lift. Returning needs no throttle and speed
        // at or below about 60. This gap between the thresholds keeps the state from flickering.
        if (m_carControl.inputMotorTorque < 1 || m_carGearDetect.speedKMP < speedExtendTailPosition||IsExtendTailRotationState)
        {
            // While the rotation is lifted, the position is frozen instead of retracting.
            if (valuePosition >= 0 && !IsExtendTailRotationState)
            {
                valuePosition -= Time.deltaTime * speedPosition * 0.5f;
                tranTail.localPosition = fromPosition * (1 - animationCurvePosition.Evaluate(valuePosition)) + toPosition * animationCurvePosition.Evaluate(valuePosition);

            }
        }
        else
        {
            // A new shrink threshold is drawn each time extension starts; ExtendTailPosition
            // compares against it.
            speedShrinkTailPosition = speed_ShrinkTailPosition + speed_ShrinkTailPositionRange * (Random.value - 0.5f);
            IsExtendTailPositionState = true;
        }
    }
    #region Rotation
    private void ExtendTailRotation()
    {
        if (valueRotation <= 1)
        {
            valueRotation += Time.deltaTime * speedRotation;
            tranTail.localRotation = Quaternion.Euler(fromEulerAngles * (1 - animationCurveRotation.Evaluate(valueRotation)) + toEulerAngles * animationCurveRotation.Evaluate(valueRotation));
        }
        // && binds tighter than ||. The lift ends when speed drops below the rotation threshold,
        // or when throttle is pressed while speed exceeds the shrink-position threshold.
        if(m_carGearDetect.speedKMP<speedShrinkTailRotation||m_carControl.inputMotorTorque>0&&m_carGearDetect.speedKMP>speedShrinkTailPosition)
        {
            IsExtendTailRotationState = false;
        }
    }
    private void ShrinkTailRotation()
    {
        if (valueRotation >= 0)
        {
            valueRotation -= Time.deltaTime * speedRotation*0.5f;
            tranTail.localRotation = Quaternion.Euler(fromEulerAngles * (1 - animationCurveRotation.Evaluate(valueRotation)) + toEulerAngles * animationCurveRotation.Evaluate(valueRotation));
        } 
        // A lift can start only while the position is extended and either brake input is positive.
        // Its release threshold is re-rolled at that moment.
        if (IsExtendTailPositionState)
        {
            if (m_carControl.inputBrakeTorque > 0 || m_carControl.inputHandBrakeTorque > 0)
            {
                speedShrinkTailRotation = speed_ShrinkTailRotation + speed_ShrinkTailRotationRange * (Random.value - 0.5f);
                IsExtendTailRotationState = true;
            }
        }
    }
    #endregion
    #endregion
}
