/*
 * Drives a four-wheel Unity vehicle from input fields that other code writes: steer, throttle,
 * brake, gear and handbrake. Each frame, Update turns the steer input into separate left and right
 * front-wheel angles and switches the tail lights. Each physics step, FixedUpdate scales throttle
 * and brake by their maxima and splits them between the front and back axles. The traction,
 * steering, ESP and brake helpers then change those per-wheel values or push the rigidbody
 * directly, before setWheelTorque hands each wheel its final torque and drag is applied. Pause,
 * resume and small-game-start events registered in Awake freeze and restore the rigidbody and
 * wheels.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using PaperPlaneTools;

/// <summary>
/// 小车控制类。
/// </summary>
public class CarControl : MonoBehaviour
{
        /// <summary>
        /// Awake copies the four wheels into allWheelColliders in FL, FR, BL, BR order. Only the
        /// front pair is steered, and only the back pair takes the handbrake.
        /// </summary>
        public CarWheel carWheelFL;     //前面左边的车轮
        public CarWheel carWheelFR;     //前面右边的车轮
        public CarWheel carWheelBL;     //后面左边的车轮
        public CarWheel carWheelBR;     //后面右边的车轮

        /// <summary>
        /// CalculationSteerAngle multiplies this by MaxSteerAngle and clamps the result to
        /// m_maxSteerAngle, so values beyond ±1 just hold full lock. Positive values set the right
        /// wheel from the input, negative values set the left wheel, and zero centres both.
        /// </summary>
        public float inputSteerAngle;               //输入转加
        /// <summary>
        /// Multiplied by MaxMotorTorque every physics step. The gear then decides its sign, so this
        /// should stay non-negative.
        /// </summary>
        public float inputMotorTorque;              //输入力矩
        /// <summary>
        /// Multiplied by MaxBrakeTorque. Any value above zero also lights the tail lights and lets
        /// BrakeHelper act.
        /// </summary>
        public float inputBrakeTorque;              //输入刹车力矩
        /// <summary>
        /// Only the sign flips motor torque, but TractionHelper multiplies the raw value into its
        /// impulse. setWheelTorque uses the reverse speed limit only when the gear is exactly -1.
        /// </summary>
        public int inputGear;     //输入档位，0空挡，-1倒挡，1及1档以上前进档

        [HideInInspector]
        public float inputHandBrakeTorque;      //输入手刹力矩

        [HideInInspector]
        public float m_steerL;                  //转向角度左
        [HideInInspector]
        public float m_steerR;                  //转向角度右

        /// <summary>
        /// Fixed order FL, FR, BL, BR. The traction, steering and brake helpers loop over it, so no
        /// entry may be null.
        /// </summary>
        private CarWheel[] allWheelColliders = new CarWheel[4];

        [Range(25.0f, 45.0f)]
        public float MaxSteerAngle = 45.0f;     //最大转向角度:是指车轮能转动的极限角度。  
        [Range(8.0f, 30.0f)]
        public float MaxMotorTorque = 15.0f;    //最大力矩:是指发动机的最大力矩(要结合档位计算车速)。
        [Range(2.0f, 30.0f)]
        public float MaxBrakeTorque = 7.0f;     //最大刹车力矩:是指最大的刹车力矩(力矩太小车辆不会减速)。

        /// <summary>
        /// Added to a wheel's brake, times brakeForceFactor, whenever that wheel's computed motor
        /// torque counts as zero, so a coasting car slows.
        /// </summary>
        private float rollingFrictionSlip = 0.05f;      //摩擦力，使车辆慢慢停下，一个比较小的力
        /// <summary>
        /// Starts at 30 and is overwritten with MaxSteerAngle on every FixedUpdate. Until the first
        /// physics step, steering is capped at 30 degrees.
        /// </summary>
        private float m_maxSteerAngle = 30.0f;      //转向角度信息

        /// <summary>
        /// Per-step totals rebuilt from input at the top of FixedUpdate; nothing carries over
        /// between steps.
        /// </summary>
        private float m_motorTorqueSlip;

        /// <summary>
        /// Axle shares from setWheelBalance. They are copied into per-wheel fields so ESPCheck can
        /// brake one side alone.
        /// </summary>
        private float m_frontMotorTorqueSlip;
        private float m_backMotorTorqueSlip;
        private float m_frontLeftMotorTorqueSlip;
        private float m_frontRightMotorTorqueSlip;
        private float m_backLeftMotorTorqueSlip;
        private float m_backRightMotorTorqueSlip;

        private float m_brakeTorqueSlip;

        private float m_frontBrakeTorqueSlip;
        private float m_backBrakeTorqueSlip;
        private float m_frontLeftBrakeTorqueSlip;
        private float m_frontRightBrakeTorqueSlip;
        private float m_backLeftBrakeTorqueSlip;
        private float m_backRightBrakeTorqueSlip;

        [HideInInspector]
        public Vector3 originPosition;              //初始化位置
        [HideInInspector]
        public Vector3 originEulerAngles;           //初始化角度

        /// <summary>
        /// Its localPosition goes straight into Rigidbody.centerOfMass, which is in the car's own
        /// local space. The two agree only when this marker is a direct child of the car.
        /// </summary>
        public Transform m_centerOfMass;            //车辆重心

        /****************防侧倾工具 Start****************/
        public CarAntiRollBar frontAntiRollBar;
        public CarAntiRollBar backAntiRollBar;
        /****************防侧倾工具 End****************/

        /****************自主控制 Start****************/
        private bool overSteering;       //过度驾驶
        /// <summary>
        /// Set only by ESPCheck. underSteering needs overSteering to be false, so the two are never
        /// true together.
        /// </summary>
        private bool underSteering;      //不容驾驶
        /// <summary>
        /// Created on demand by SteerHelper as child objects and used only to hold local rotations.
        /// </summary>
        private Transform steeringDirection;     //转向方向
        private Transform velocityDirection;     //速度方向
        /// <summary>
        /// World yaw from the previous SteerHelper pass that got past its ground check. It starts
        /// at 0.
        /// </summary>
        private float oldRotation;
        /// <summary>
        /// TractionHelper pushes only when this and tractionHelper are both true.
        /// </summary>
        public bool tractionHelperAction = false;   //启动牵引助手，使车辆安全用
        /****************自主控制 End****************/

        /****************安全控制 Start****************/
        [HideInInspector]
        public bool ESPActive;   //ESP驾驶辅助系统是否启动中
        /// <summary>
        /// Status flags written for other code to read. setWheelTorque runs for FL, FR, BL, then
        /// BR, and overwrites TCSActive and ABSActive in place, so they show the last wheel that
        /// reached those branches.
        /// </summary>
        [HideInInspector]
        public bool TCSActive;   //TCS防止打滑系统是否启动中
        [HideInInspector]
        public bool ABSActive;   //ABS驾驶辅助系统是否启动中

        /****************安全控制 End****************/
        [HideInInspector]
        public CarLights m_carLights;       //小车灯光
        /// <summary>
        /// Taken from this same object in Awake. Pause and resume call it without a null check, and
        /// SetCarTailLight likewise needs m_carLights every frame.
        /// </summary>
        [HideInInspector]
        public CarCamera m_carCamera;       //小车摄像头

        #region 初始化

        #region 安全控制
        [Range(5.0f, 30.0f)]
        public float motorPerformancePeak = 5.0f;
        /// <summary>
        /// Copied into each wheel only in Start, so later edits don't reach the wheels.
        /// </summary>
        public float motorForceFactor = 1.0f;                               //马达动力输出比例，默认为100%
        /// <summary>
        /// Copied to the wheels in Start. setWheelTorque also reads it every step to scale rolling
        /// friction.
        /// </summary>
        public float brakeForceFactor = 1.0f;                               //马达刹车输出比例，默认为100%

        /// <summary>
        /// Keep within 0..1. For example, 0.75 gives the back axle full torque and the front half,
        /// and 0.5 gives both full torque.
        /// </summary>
        public float motorBalance = 0.50f;                                  //马达力矩平衡值(0-前轮 1-后轮 0.5-平均)
        public float brakeBalance = 0.50f;                                  //刹车力矩平衡值(0-前轮 1-后轮 0.5-平均)

        public float sidewaysDriftFriction = 1f;                            //推荐值是1f
        /// <summary>
        /// Applied to the wheels once in Start; the back wheels use backSidewaysGrip.
        /// </summary>
        public float frontSidewaysGrip = 1.0f;                              //前轮横向抓地力
        public float backSidewaysGrip = 1.0f;                               //后轮横向抓地力

        /// <summary>
        /// Both curves are assigned to every wheel in Start, before each wheel's
        /// CalculationFrictionPeak call.
        /// </summary>
        public CarFrictionCurve forwardWheelFriction = new CarFrictionCurve(); //轮胎前移方向摩擦力曲线
        public CarFrictionCurve sideswayWheelFriction = new CarFrictionCurve(); //轮胎侧移方向摩擦力曲线
        public float MaxStaticFriction = 2000f;                             //轮胎静止摩擦力

        //为模拟高速运动时的空气阻力而增加的参数
        public float airDrag = 6.6000004f;                                  //空气阻力
        public float frictionDrag = 30f;                                    //地表阻力

        /// <summary>
        /// When false, forward speed never fades drive torque. Reverse at gear -1 always fades
        /// toward MaxSpeedReversing.
        /// </summary>
        public bool isMaxSpeedLimit = true;                                 //是否有最大速度限制
        /// <summary>
        /// Upper end of the InverseLerp in setWheelTorque, at which forward drive torque has faded
        /// to zero.
        /// </summary>
        public float MaxSpeed = 60.0f;                                      //行驶模式下的最大速度大小(KM/H)
        public float MaxSpeedReversing = 15.0f;                             //倒车模式下的最大速度大小(KM/H)

        /// <summary>
        /// Pushed to both anti-roll bars in every Update, so a change takes effect on the next
        /// frame.
        /// </summary>
        [HideInInspector]
        public float antiRollFactorSlip = 0.8f;                             //防侧倾弹簧系数，过高车辆操纵不稳定

        /// <summary>
        /// Gates ESPCheck, which brakes single wheels against sideways slip.
        /// </summary>
        public bool autoSteerMax = true;                                    //是否自动转向控制的最大角度
        /// <summary>
        /// Gates the TCS clamp that caps drive torque at the wheel's peak slip.
        /// </summary>
        public bool autoMotorMax = true;                                    //是否自动马达输出的的最大力矩
        /// <summary>
        /// Gates ABS, which drops a wheel's brake to zero for a step when slip times brake gets too
        /// high.
        /// </summary>
        public bool autoBrakeMax = true;                                    //是否自动刹车输出的的最大力矩

        public bool steeringHelper = true;                  //转弯救助，转弯时防打滑和翻车就能好很多
        public bool tractionHelper = true;                  //牵引救助，这玩意可以完全模拟卡车在坑洼路面运行的那种摇晃感... 防打滑和翻车就能好很多
        /// <summary>
        /// Compared with the absolute sum of the sideways slip of one axle's two wheels.
        /// </summary>
        public float ESPThreshold = 10.0f;      //打滑的临界值，开启ESP驾驶辅助系统用(过小容易误判/过大不易判断，建议设定在10.0f)
        public float ESPStrength = 100.0f;      //ESP驾驶辅助系统强度(建议设定在100.0f)
        /// <summary>
        /// Compared with |forwardSlip| times the brake torque clamped to 0..1.
        /// </summary>
        public float ABSThreshold = 0.25f;      //ABS防抱死骤停系统临界值
        public float TCSThreshold = 0.25f;      //TCS防止打滑系统临界值
        public float TCSStrength = 1.0f;        //TCS防止打滑系统强度
        public float steerHelperLinearVelStrength = 0.1f;      //转弯救助之线性速度强度
        public float steerHelperAngularVelStrength = 0.1f;     //转弯救助之角速度强度

        /// <summary>
        /// Compared with the rigidbody's speed magnitude, in units per second.
        /// </summary>
        public float tractionHelperThreshold = 5.0f;        //启动牵引助手时的速度临界值
        public float tractionHelperStrength = 10.0f;        //启动牵引助手时的强度系数

        public bool brakeHelperAction = true;
        /// <summary>
        /// Forward local speed below which BrakeHelper applies its stopping force.
        /// </summary>
        public float brakeHelperThreshold = 0.5f;
        public float brakeHelperStrength = 10f;
        #endregion

        #region 游戏逻辑
        // 游戏控制
        private Vector3 recordPauseVelocity = Vector3.zero;              //暂停时的速度
        /// <summary>
        /// Saved on pause before the rigidbody is zeroed, and put back on resume.
        /// </summary>
        private Vector3 recordPauseAngularVelocity = Vector3.zero;              //暂停时的角速度
        #endregion

        // 初始化
        private void Awake()
        {
            // This order is relied on by allWheelColliders users and matches the FL, FR, BL, BR
            // order of setWheelTorque.
            allWheelColliders[0] = carWheelFL;
            allWheelColliders[1] = carWheelFR;
            allWheelColliders[2] = carWheelBL;
            allWheelColliders[3] = carWheelBR;

            // GetComponentInChildren also searches this object itself.
            m_carLights = transform.GetComponentInChildren<CarLights>();
            m_carCamera = gameObject.GetComponent<CarCamera>();


            // Unregistered in OnDestroy. A small-game start turns the component on through
            // OnOpenEngine.
            GameControl.RegisterOnPauseListener(OnPauseGame);
            GameControl.RegisterOnResumeListener(OnResumeGame);
            SmallGameControl.RegisterOnSmallGameStartListener(OnOpenEngine);
        }


        /// <summary>
        /// Also runs when OnOpenEngine or OnResumeGame sets enabled to true, re-enabling the wheels
        /// and reapplying the centre of mass.
        /// </summary>
        private void OnEnable()
        {
            setWheelEnable(carWheelFL, true);
            setWheelEnable(carWheelFR, true);
            setWheelEnable(carWheelBL, true);
            setWheelEnable(carWheelBR, true);
            if (null != m_centerOfMass)
            {
                GetComponent<Rigidbody>().centerOfMass = new Vector3(m_centerOfMass.localPosition.x, m_centerOfMass.localPosition.y, m_centerOfMass.localPosition.z);
            }
        }

        /// <summary>
        /// Runs when pause or OnCloseEngine disables this component, so the wheels stop with it.
        /// </summary>
        private void OnDisable()
        {
            setWheelEnable(carWheelFL, false);
            setWheelEnable(carWheelFR, false);
            setWheelEnable(carWheelBL, false);
            setWheelEnable(carWheelBR, false);
        }

        private void OnDestroy()
        {
            GameControl.UnRegisterOnPauseListener(OnPauseGame);
            GameControl.UnRegisterOnResumeListener(OnResumeGame);
            SmallGameControl.UnRegisterOnSmallGameStartListener(OnOpenEngine);
        }

        /// <summary>
        /// One-time wheel setup after every Awake. Inspector edits made later to these values do
        /// not reach the wheels.
        /// </summary>
        private void Start()
        {
            setWheelParameter(carWheelFL);
            setWheelParameter(carWheelFR);
            setWheelParameter(carWheelBL);
            setWheelParameter(carWheelBR);
            setWheelSidewaysForceFactor(carWheelFL, frontSidewaysGrip);
            setWheelSidewaysForceFactor(carWheelFR, frontSidewaysGrip);
            setWheelSidewaysForceFactor(carWheelBL, backSidewaysGrip);
            setWheelSidewaysForceFactor(carWheelBR, backSidewaysGrip);

            GetComponent<Rigidbody>().maxAngularVelocity = 10;          //汽车最大旋转角速度(至少设定为10f，不然车辆倾覆时转向太慢)
            GetComponent<Rigidbody>().useConeFriction = false;          //默认使用方形摩擦力
        }

        /// <summary>
        /// Steering angles are only computed here; FixedUpdate applies the latest ones to the
        /// colliders.
        /// </summary>
        private void Update()
        {
            CalculationSteerAngle();
            SetCarTailLight();

            //将防侧倾系数同步到前后防侧倾杆
            if (null != frontAntiRollBar)
            {
                frontAntiRollBar.AntiRollFactor = antiRollFactorSlip;
            }
            if (null != backAntiRollBar)
            {
                backAntiRollBar.AntiRollFactor = antiRollFactorSlip;
            }
        }

        /// <summary>
        /// 设置这个轮子的启动状态，需要该轮子
        /// </summary>
        /// <param name="carWheel">小车的轮子</param>
        /// <param name="isEnable">启动状态</param>
        private void setWheelEnable(CarWheel carWheel, bool isEnable = false)
        {
            if (null != carWheel)
            {
                carWheel.enabled = isEnable;
            }
        }
        #endregion

        #region 框架函数
        /// <summary>
        /// Order matters: split the torque, copy it per wheel, let the helpers override it, then
        /// apply it to the wheels. Running a helper after setWheelTorque would have no effect until
        /// the next step.
        /// </summary>
        private void FixedUpdate()
        {
            // 设置总驱动力总刹车力，用于设置前后轮的驱动力刹车力
            m_motorTorqueSlip = inputMotorTorque * MaxMotorTorque;
            // For example, throttle 0.5 × MaxMotorTorque 15 gives 7.5, and brake 1 ×
            // MaxBrakeTorque 7 gives 7. Brake is never sign-flipped by gear.
            m_brakeTorqueSlip = inputBrakeTorque * MaxBrakeTorque;

            // 判断档位，0空挡，-1倒挡，1及1档以上前进档
            if (0 == inputGear)
            {
                m_motorTorqueSlip = 0;
            }
            else if (inputGear < 0)
            {
                // Reverse keeps the magnitude and flips the sign. setWheelTorque works with the
                // absolute value and restores this sign at the end.
                m_motorTorqueSlip = -m_motorTorqueSlip;
            }

            // 计算输出给前后轮的驱动力和刹车力
            setWheelBalance(motorBalance, m_motorTorqueSlip, out m_frontMotorTorqueSlip, out m_backMotorTorqueSlip);
            // With the default balance of 0.5, both axles receive the full 7.5 and 7, not half
            // each.
            setWheelBalance(brakeBalance, m_brakeTorqueSlip, out m_frontBrakeTorqueSlip, out m_backBrakeTorqueSlip);

            // 将驱动力和刹车力再赋值给每一个轮子控制器
            m_frontLeftMotorTorqueSlip = m_frontMotorTorqueSlip;
            // Every wheel starts from its axle's value; ESPCheck may then zero or override single
            // sides.
            m_frontRightMotorTorqueSlip = m_frontMotorTorqueSlip;
            m_frontLeftBrakeTorqueSlip = m_frontBrakeTorqueSlip;
            m_frontRightBrakeTorqueSlip = m_frontBrakeTorqueSlip;

            m_backLeftMotorTorqueSlip = m_backMotorTorqueSlip;
            m_backRightMotorTorqueSlip = m_backMotorTorqueSlip;
            m_backLeftBrakeTorqueSlip = m_backBrakeTorqueSlip;
            m_backRightBrakeTorqueSlip = m_backBrakeTorqueSlip;

            /****************开启自主控制 Start****************/
            if (tractionHelper)
            {
                TractionHelper();            //主要是针对车辆在地表不平处的牵引力控制
            }
            if (steeringHelper)
            {
                SteerHelper();              //主要是针对车辆转向的帮助
            }
            /****************开启自主控制 End****************/

            // 开启ESP驾驶辅助系统(自动转向判定)
            if (autoSteerMax)
            {
                // ESPCheck runs after the balanced values are set, so its brake and motor
                // overrides replace them for this step only.
                ESPCheck();                 //针对车辆车轮的刹车扭矩控制
            }

            // 开启刹车帮助
            if (brakeHelperAction)
            {
                BrakeHelper();
            }

            // 轮子施加相应的驱动力和刹车力
            setWheelTorque(carWheelFL, m_frontLeftMotorTorqueSlip, m_frontLeftBrakeTorqueSlip);
            setWheelTorque(carWheelFR, m_frontRightMotorTorqueSlip, m_frontRightBrakeTorqueSlip);
            // The handbrake goes only to the back wheels, as the optional fourth argument.
            setWheelTorque(carWheelBL, m_backLeftMotorTorqueSlip, m_backLeftBrakeTorqueSlip, inputHandBrakeTorque);
            setWheelTorque(carWheelBR, m_backRightMotorTorqueSlip, m_backRightBrakeTorqueSlip, inputHandBrakeTorque);

            // 设置前轮的转向角度
            m_maxSteerAngle = MaxSteerAngle;
            // Angles come from the most recent Update; between frames the same angles are
            // reapplied.
            carWheelFL.getWheelCollider().steerAngle = m_steerL;
            carWheelFR.getWheelCollider().steerAngle = m_steerR;

            // 模拟高速运动时的空气阻力而增加的参数
            float airDrag = 0.5f * this.airDrag * 1.29f;
            float frictionDrag = this.frictionDrag * airDrag;
            // The quadratic term grows with speed squared. At 10 units/s, drag is about 4.26 × 100
            // ≈ 426 plus 127.7 × 10 ≈ 1277, so about 1703 in total, against the velocity.
            Vector3 vAirDrag = -airDrag * GetComponent<Rigidbody>().velocity * GetComponent<Rigidbody>().velocity.magnitude;
            Vector3 vFrictionDrag = -frictionDrag * GetComponent<Rigidbody>().velocity;
            GetComponent<Rigidbody>().AddForce(vAirDrag + vFrictionDrag);
        }

        /// <summary>
        /// 每一个轮子的具体参数设置
        /// </summary>
        /// <param name="carWheel">小车的轮子</param>
        private void setWheelParameter(CarWheel carWheel)
        {
            carWheel.forwardFrictionCurve = this.forwardWheelFriction;
            carWheel.sidewaysFrictionCurve = this.sideswayWheelFriction;
            carWheel.motorForceFactor = motorForceFactor;
            carWheel.brakeForceFactor = brakeForceFactor;
            carWheel.sidewaysDriftFriction = sidewaysDriftFriction;

            carWheel.performancePeak = motorPerformancePeak;
            carWheel.MaxStaticFriction = MaxStaticFriction;

            carWheel.CalculationFrictionPeak();
        }

        /// <summary>
        /// 设置每一个轮子的横向抓地力
        /// </summary>
        /// <param name="carWheel">小车的轮子</param>
        private void setWheelSidewaysForceFactor(CarWheel carWheel, float sidewaysForceFactor)
        {
            carWheel.sidewaysForceFactor = sidewaysForceFactor;
        }

        /// <summary>
        /// 获取两个轮子相对应的动力：输入一个动力，输出两个动力，一个是前轮一个是后轮
        /// </summary>
        /// <param name="balance">前后轮子的动力平衡值(0-前 1-后 0.5-平均)</param>
        /// <param name="torqueSlip">输入的动力</param>
        /// <param name="frontTorque">输出前轮相对应的动力</param>
        /// <param name="backTorque">输出后轮相对应的动力</param>
        private void setWheelBalance(float balance, float torqueSlip, out float frontTorque, out float backTorque)
        {
            // Each axle's share is capped at the full input and the other is scaled down. For
            // example, balance 0.75 gives front T × 0.25 × 2 = 0.5T and back T. Above 1 the front
            // share turns negative; below 0 the back share does.
            if (balance >= 0.5f)
            {
                frontTorque = torqueSlip * (1 - balance) * 2;
                backTorque = torqueSlip;
            }
            else
            {
                frontTorque = torqueSlip;
                backTorque = torqueSlip * balance * 2;
            }
        }

        /// <summary>
        /// 每一个轮子具体受到的扭矩和驱动力的转换
        /// </summary>
        /// <param name="carWheel">小车的轮子</param>
        /// <param name="motorTorqueSlip">小车的驱动力</param>
        /// <param name="brakeTorqueSlip">小车的刹车力</param>
        /// <param name="inputHandBrakeTorque">小车的手刹力</param>
        private void setWheelTorque(CarWheel carWheel, float motorTorqueSlip, float brakeTorqueSlip, float inputHandBrakeTorque = 0)
        {
            // Used both as the TCS cap on drive torque and as the fade base at higher speed.
            float peakSlip = carWheel.getForwardPeakSlip();         //衡量轮胎驱动摩擦系数的量，起关键作用。
            float rollingSlip = carWheel.getForwardMaxSlip();       //最大滑动力

            float absMotorTorqueSlip = Mathf.Abs(motorTorqueSlip);

            WheelHit wHit;
            carWheel.getWheelCollider().GetGroundHit(out wHit);
            float motortorque;

            // A wheel off the ground gets the raw motor value with no speed-based shaping.
            if (carWheel.getWheelCollider().GetGroundHit(out wHit))
            {
                // Turns the wheel's forward axis by its steer angle, so the speed is measured
                // along the way the tyre points.
                Quaternion quaternion = Quaternion.AngleAxis(carWheel.getWheelCollider().steerAngle, carWheel.transform.up);
                Vector3 vCarWheelForward = quaternion * carWheel.transform.forward;
                Vector3 vPointVelocity = GetComponent<Rigidbody>().GetPointVelocity(wHit.point);

                if (wHit.collider.attachedRigidbody)
                {
                    // Subtracting the ground body's point velocity makes the speed relative to a
                    // moving platform.
                    vPointVelocity -= wHit.collider.attachedRigidbody.GetPointVelocity(wHit.point);
                }

                // The absolute value makes forward and reverse travel share the same limits.
                float carWheelVelForward = Mathf.Abs(Vector3.Dot(vPointVelocity, vCarWheelForward));

                // 车速较低时按速度差输出动力，车速过快时按最大速度限制输出动力
                if (carWheelVelForward + peakSlip <= MaxMotorTorque)
                {
                    // Drive is demand minus current speed. For example, 7.5 - 3 gives 4.5, which
                    // TCS then caps to peakSlip 2. When the result is negative it becomes 0 and
                    // TCSActive is left unchanged.
                    motortorque = absMotorTorqueSlip - carWheelVelForward;

                    if (motortorque < 0)
                    {
                        motortorque = 0;
                    }
                    else if (autoMotorMax && motortorque > peakSlip)
                    {
                        // TCS防打滑系统，防止这个打滑
                        this.TCSActive = true;
                        motortorque = peakSlip;
                    }
                    else
                    {
                        this.TCSActive = false;
                    }
                }
                else
                {
                    // 可以有最大速度的限制
                    float fadedPeakSlip;
                    // Only gear exactly -1 fades toward MaxSpeedReversing. Any other gear,
                    // including other negative gears, uses the forward rule.
                    if (-1 == this.inputGear)
                    {
                        fadedPeakSlip = Mathf.Lerp(peakSlip, 0, Mathf.InverseLerp(MaxMotorTorque - peakSlip, this.MaxSpeedReversing, carWheelVelForward));
                    }
                    else if (this.isMaxSpeedLimit)
                    {
                        // Example: peakSlip 2, MaxMotorTorque 15, MaxSpeed 60 and speed 35.5 give
                        // InverseLerp(13, 60, 35.5) ≈ 0.48 and fadedPeakSlip ≈ 1.04. The speed used is
                        // the raw contact-point speed along the wheel.
                        fadedPeakSlip = Mathf.Lerp(peakSlip, 0, Mathf.InverseLerp(MaxMotorTorque - peakSlip, this.MaxSpeed, carWheelVelForward));
                    }
                    else
                    {
                        fadedPeakSlip = peakSlip;
                    }

                    // Continuing the example above: 1.04 × 7.5 / 15 ≈ 0.52, so drive falls off
                    // with throttle as well as speed.
                    motortorque = fadedPeakSlip * absMotorTorqueSlip / MaxMotorTorque;
                }

                // 输入马达力矩方向是反转则也反转
                if (motorTorqueSlip < 0)
                {
                    // Restores the direction that the absolute value removed above.
                    motortorque = -motortorque;
                }
            }
            else
            {
                motortorque = motorTorqueSlip;
            }

            // The larger of the foot brake and the handbrake (handbrake × max slip) wins; the two
            // are not added.
            float brakeTorque = Mathf.Max(brakeTorqueSlip, inputHandBrakeTorque * rollingSlip);

            // 若是ABS防骤停系统开启且是正常刹车时
            if (this.autoBrakeMax && inputHandBrakeTorque < 0.1f)
            {
                // For example, forwardSlip 0.6 with brake 2 clamps to 1, and 0.6 > 0.25 releases
                // the brake this step. Brake 0.3 gives 0.18, so the brake is kept.
                if (Mathf.Abs(wHit.forwardSlip) * Mathf.Clamp01(brakeTorque) > ABSThreshold)
                {
                    this.ABSActive = true;
                    brakeTorque = 0;
                }
                else
                {
                    this.ABSActive = false;
                }
            }

            // 地表摩擦阻力
            if (PublicTools.IsFloatEqualZero(motortorque))
            {
                brakeTorque += (rollingFrictionSlip * brakeForceFactor);
            }

            // 将力设置到控制器中
            carWheel.inputMotorTorqueSlip = motortorque;
            carWheel.inputBrakeTorqueSlip = brakeTorque;
        }
        #endregion

        #region 是否开启ESP驾驶辅助系统(自动转向判定)
        /// <summary>
        /// 是否开启ESP驾驶辅助系统(自动转向判定)
        /// </summary>
        private void ESPCheck()
        {
            // Sideways slip is read from all four wheels whether or not they report ground
            // contact.
            WheelHit hitFL;
            carWheelFL.getWheelCollider().GetGroundHit(out hitFL);
            WheelHit hitFR;
            carWheelFR.getWheelCollider().GetGroundHit(out hitFR);
            WheelHit hitBL;
            carWheelBL.getWheelCollider().GetGroundHit(out hitBL);
            WheelHit hitBR;
            carWheelBR.getWheelCollider().GetGroundHit(out hitBR);

            // Same-sign slips add up and opposite ones cancel, so only a net sideways slide of an
            // axle counts.
            float FLandFRSlipSum = hitFL.sidewaysSlip + hitFR.sidewaysSlip;
            float BLandBRSlipSum = hitBL.sidewaysSlip + hitBR.sidewaysSlip;

            // 判断过度驾驶
            if (Mathf.Abs(FLandFRSlipSum) >= ESPThreshold)
            {
                this.overSteering = true;
            }
            else
            {
                this.overSteering = false;
            }

            // 判断不过度驾驶
            if (Mathf.Abs(BLandBRSlipSum) >= ESPThreshold && !this.overSteering)
            {
                this.underSteering = true;
            }
            else
            {
                this.underSteering = false;
            }

            // 只要在ESP驾驶辅助系统中则开启这个驾驶辅助系统
            if (this.overSteering || this.underSteering)
            {
                this.ESPActive = true;
            }
            else
            {
                this.ESPActive = false;
            }

            // 判断打滑时则用刹车制动来调整两边轮子的受力
            if (this.underSteering)
            {
                // The sign of the front sum picks the braked back wheel. For example, sum 20 with
                // ESPStrength 100 and MaxBrakeTorque 7 gives 1.4 on the back left and 0 on the
                // back right.
                m_backLeftBrakeTorqueSlip = MaxBrakeTorque * (Mathf.Clamp(FLandFRSlipSum, 0f, Mathf.Infinity) / ESPStrength);
                m_backRightBrakeTorqueSlip = MaxBrakeTorque * (Mathf.Clamp(-FLandFRSlipSum, 0f, Mathf.Infinity) / ESPStrength);
                // Drive is cut only on the wheel that got brake, so the two sides don't fight.
                m_backLeftMotorTorqueSlip = (m_backLeftBrakeTorqueSlip > 0 ? 0 : m_backLeftMotorTorqueSlip);
                m_backRightMotorTorqueSlip = (m_backRightBrakeTorqueSlip > 0 ? 0 : m_backRightMotorTorqueSlip);
            }

            if (this.overSteering)
            {
                // Mirrors the back-wheel case with the signs swapped: a negative back sum brakes
                // the front left, a positive one the front right.
                m_frontLeftBrakeTorqueSlip = MaxBrakeTorque * (Mathf.Clamp(-BLandBRSlipSum, 0f, Mathf.Infinity) / ESPStrength);
                m_frontRightBrakeTorqueSlip = MaxBrakeTorque * (Mathf.Clamp(BLandBRSlipSum, 0f, Mathf.Infinity) / ESPStrength);
                m_frontLeftMotorTorqueSlip = (m_frontLeftBrakeTorqueSlip > 0 ? 0 : m_frontLeftMotorTorqueSlip);
                m_frontRightMotorTorqueSlip = (m_frontRightBrakeTorqueSlip > 0 ? 0 : m_frontRightMotorTorqueSlip);
            }
        }
        #endregion

        #region 是否采用牵引助手操控车辆：针对在地表不平处的牵引力控制
        /// <summary>
        /// 牵引助手，这玩意可以完全模拟卡车在坑洼路面运行的那种摇晃感，防打滑和翻车就能好很多
        /// </summary>
        private void TractionHelper()
        {
            bool validation = false;
            int length = allWheelColliders.Length;
            // Only exactly two or three grounded wheels qualify; four, one or none do not.
            int onGroundWheelCount = 0;         //只要有几个轮子的地在地面上，则可以开启牵引力帮助，主要是让在泥泞或沙子的环境下获得更好的牵引力

            for (int i = 0; i < length; i++)
            {
                if (allWheelColliders[i].m_onGround)
                {
                    ++onGroundWheelCount;
                }
            }

            if (3 == onGroundWheelCount || 2 == onGroundWheelCount)
            {
                validation = true;
            }

            if (GetComponent<Rigidbody>().velocity.magnitude < tractionHelperThreshold && tractionHelperAction && validation)
            {
                // Magnitude is gear × strength × throttle × MaxMotorTorque. For example, 1 × 10 ×
                // 1 × 15 gives 150 along the cross product, applied as an impulse every step the
                // conditions hold. Gear 0 gives nothing, and a negative gear reverses it.
                GetComponent<Rigidbody>().AddRelativeTorque(inputGear * tractionHelperStrength * inputMotorTorque * MaxMotorTorque * Vector3.Cross(transform.up, Vector3.forward), ForceMode.Impulse);
            }
        }
        #endregion

        #region 判断是否开启转向帮助
        /// <summary>
        /// 转向帮助
        /// </summary>
        private void SteerHelper()
        {
            // 如果方向不存在则创建方向
            if (null == this.steeringDirection || null == this.velocityDirection)
            {
                // 转向方向
                if (null == this.steeringDirection)
                {
                    // Made once as children of the car. Position and scale only place them; the
                    // math below reads their local rotations.
                    GameObject steeringObject = new GameObject("Steering Direction");
                    steeringObject.transform.SetParent(transform, false);
                    this.steeringDirection = steeringObject.transform;
                    steeringObject.transform.localPosition = new Vector3(1, 2, 0);
                    steeringObject.transform.localScale = new Vector3(0.1f, 0.1f, 3);
                }

                // 速度方向
                if (null == this.velocityDirection)
                {
                    GameObject velocityObject = new GameObject("Velocity Direction");
                    velocityObject.transform.SetParent(transform, false);
                    this.velocityDirection = velocityObject.transform;
                    velocityObject.transform.localPosition = new Vector3(-1, 2, 0);
                    velocityObject.transform.localScale = new Vector3(0.1f, 0.1f, 3);
                }
            }

            // 只要有一个轮子不在地面则返回
            int length = allWheelColliders.Length;
            for (int i = 0; i < length; i++)
            {
                WheelHit wHit;
                allWheelColliders[i].getWheelCollider().GetGroundHit(out wHit);
                // A zero normal is taken as an airborne wheel. Returning here also skips the
                // oldRotation update, so it stays stale until all wheels land.
                if (Vector3.zero == wHit.normal)
                {
                    return;
                }
            }

            // 轮子均在地面时的情况
            float fAngleVelocity = GetComponent<Rigidbody>().angularVelocity.y * Mathf.Clamp(transform.InverseTransformDirection(GetComponent<Rigidbody>().velocity).z, -1, 1) * 57.29578f;

            // 获取车辆的速度方向
            velocityDirection.localRotation = Quaternion.Lerp(velocityDirection.localRotation, Quaternion.AngleAxis(Mathf.Clamp(fAngleVelocity / 3, -45, 45), Vector3.up), Time.fixedDeltaTime * 20);

            // 获取车辆的转向方向
            steeringDirection.localRotation = Quaternion.Euler(0, carWheelFL.getWheelCollider().steerAngle, 0);

            int steeringSign;
            // Comparing the quaternion y components gives the side of the turn about up, used as
            // the sign of the angle.
            if (steeringDirection.localRotation.y > velocityDirection.localRotation.y)
            {
                steeringSign = 1;
            }
            else
            {
                steeringSign = -1;
            }

            // 获取转弯角度
            float fSteerAngle = Quaternion.Angle(velocityDirection.localRotation, steeringDirection.localRotation) * steeringSign;

            // 使车辆能自动转向至转弯方向
            GetComponent<Rigidbody>().AddRelativeTorque(Vector3.up * (fSteerAngle * (Mathf.Clamp(transform.InverseTransformDirection(GetComponent<Rigidbody>().velocity).z, -10, 10) / 500) * steerHelperAngularVelStrength), ForceMode.VelocityChange);

            // 车辆转弯时的线性速度方向
            if (Mathf.Abs(oldRotation - transform.eulerAngles.y) < 10)
            {
                // Turns the velocity by a fraction of this step's yaw change. For example, 2° ×
                // 0.05 rotates it by 0.1°.
                float turnAdjust = (transform.eulerAngles.y - oldRotation) * (steerHelperLinearVelStrength / 2);
                Quaternion velRotation = Quaternion.AngleAxis(turnAdjust, Vector3.up);
                GetComponent<Rigidbody>().velocity = velRotation * GetComponent<Rigidbody>().velocity;
            }

            // 记录本帧的世界坐标欧拉角y值
            oldRotation = transform.eulerAngles.y;
        }
        #endregion

        #region 是否刹车帮助
        private void BrakeHelper()
        {
            // Acts only while brake input is above zero, whatever the gear.
            if (inputBrakeTorque > 0)
            {
                Vector3 localVelocity = transform.InverseTransformDirection(GetComponent<Rigidbody>().velocity);

                // 若是车速本身就非常小，接近0时，则增加一个刹车的方向力使车辆紧急停止
                if (Mathf.Abs(localVelocity.z) < brakeHelperThreshold)
                {
                    // 在地面接受力的轮子个数
                    int onGroundCount = 0;
                    int wheelCount = allWheelColliders.Length;

                    // Counts wheels from the wheel components' own m_onGround flag, not from
                    // collider hits.
                    for (int i = 0; i < wheelCount; ++i)
                    {
                        if (allWheelColliders[i].m_onGround)
                        {
                            ++onGroundCount;
                        }
                    }

                    // 若是3个及以上在地面则获取一个紧急的刹车受力来使车辆停止
                    if (onGroundCount >= 3)
                    {
                        // The force is mass * strength * local velocity, reversed and applied in
                        // local space each physics step, so the local velocity, sideways and
                        // vertical parts included, falls by brakeHelperStrength times itself a second.
                        GetComponent<Rigidbody>().AddRelativeForce(GetComponent<Rigidbody>().mass * brakeHelperStrength * -localVelocity, ForceMode.Force);
                    }
                }
            }
        }
        #endregion

        #region 根据汽车两轮之间的距离和汽车前后轮距离求出车轮的转向角度,将其反向给控制器(在不知道转动车轮时车辆重心也知道)
        /// <summary>
        /// 根据汽车两轮之间的距离和汽车前后轮距离求出车轮的转向角度,将其反向给控制器(在不知道转动车轮时车辆重心也知道)
        /// </summary>
        private void CalculationSteerAngle()
        {
            // distAxel is the FL-to-FR distance and distSides the FR-to-BR distance, measured from
            // world positions on every call.
            float distAxel = (carWheelFL.transform.position - carWheelFR.transform.position).magnitude;
            float distSides = (carWheelFR.transform.position - carWheelBR.transform.position).magnitude;

            // 这个方法的核心就是根据汽车两轮之间的距离和汽车前后轮距离求出车轮的转向角度
            if (inputSteerAngle > 0)
            {
                m_steerR = MaxSteerAngle * inputSteerAngle;
                if (m_steerR > m_maxSteerAngle)
                {
                    m_steerR = m_maxSteerAngle;
                }
                // The inner wheel gets the requested angle and the outer one follows cot L = cot R
                // + distAxel / distSides. For example, R 30° with 1.5 / 2.5 gives cot L ≈ 2.33 and
                // L ≈ 23.2°.
                m_steerL = Mathf.Rad2Deg * Mathf.Atan(1 / (Mathf.Tan((90 - m_steerR) * Mathf.Deg2Rad) + distAxel / distSides));
            }
            else if (inputSteerAngle < 0)
            {
                m_steerL = MaxSteerAngle * inputSteerAngle;
                if (m_steerL < -m_maxSteerAngle)
                {
                    m_steerL = -m_maxSteerAngle;
                }
                // Mirror case: m_steerL is negative, so 90 + m_steerL is 90 minus its size, and
                // the result is negated to turn the same way.
                m_steerR = -Mathf.Rad2Deg * Mathf.Atan(1 / (Mathf.Tan((90 + m_steerL) * Mathf.Deg2Rad) + distAxel / distSides));
            }
            else
            {
                m_steerL = 0;
                m_steerR = 0;
            }
        }
        #endregion

        #region 车灯设置
        /// <summary>
        /// 设置运行时的车灯
        /// </summary>
        private void SetCarTailLight()
        {

            // Open and Close are called only on a change of state, so the lights are not reset
            // every frame.
            if (PublicTools.IsFloatGreaterZero(inputBrakeTorque) || PublicTools.IsFloatGreaterZero(inputHandBrakeTorque))
            {
                if (m_carLights.tailLightsState == CarLights.CarLightState.OFF)
                {
                    m_carLights.OpenCarTailLights();
                }
            }
            else
            {
                if (m_carLights.tailLightsState == CarLights.CarLightState.ON)
                {
                    m_carLights.CloseCarTailLights();
                }
            }
        }


        #endregion

        #region API方法
        /// <summary>
        /// 开启此组件
        /// </summary>
        public void OnOpenEngine(SmallGameInfoStruct smallGameInfoStruct)
        {
            // Checks only the object's own active flag, not its parents'.
            if (gameObject.activeSelf)
            {
                enabled = true;
                GetComponent<Rigidbody>().WakeUp();
            }
        }

        /// <summary>
        /// 关闭此组件
        /// </summary>
        public void OnCloseEngine()
        {
            if (gameObject.activeSelf)
            {
                // Disabling runs OnDisable, which turns the wheels off before the rigidbody
                // sleeps.
                enabled = false;
                GetComponent<Rigidbody>().Sleep();
            }
        }
        #endregion

        #region 游戏暂停状态和继续状态
        /// <summary>
        /// 通知游戏暂停
        /// </summary>
        public void OnPauseGame()
        {
            if (!gameObject.activeSelf)
            {
                return;
            }

            // Requires a CarCamera and a CarExtremeInputUI on this object.
            m_carCamera.OnPauseGame();

            gameObject.GetComponent<CarExtremeInputUI>().OnPauseGame();
            // Stops FixedUpdate and, through OnDisable, the wheels.
            this.enabled = false;

            // 速度角度表记录
            recordPauseVelocity = GetComponent<Rigidbody>().velocity;
            recordPauseAngularVelocity = GetComponent<Rigidbody>().angularVelocity;

            // 设置速度和角速度为0
            GetComponent<Rigidbody>().velocity = Vector3.zero;
            GetComponent<Rigidbody>().angularVelocity = Vector3.zero;

            // 将小车停靠
            GetComponent<Rigidbody>().Sleep();

            // 记录原始位置
            originPosition = transform.position;
            originEulerAngles = transform.eulerAngles;

            // 设置轮胎没有启动
            setWheelEnable(carWheelFL, false);
            setWheelEnable(carWheelFR, false);
            setWheelEnable(carWheelBL, false);
            setWheelEnable(carWheelBR, false);
        }

        /// <summary>
        /// 通知游戏继续
        /// </summary>
        public void OnResumeGame()
        {
            if (!gameObject.activeSelf)
            {
                return;
            }

            // Runs OnEnable, which re-enables the wheels and reapplies the centre of mass.
            this.enabled = true;

            GetComponent<Rigidbody>().WakeUp();

            // Set after WakeUp, so the sleeping body restarts with its saved motion.
            GetComponent<Rigidbody>().velocity = recordPauseVelocity;
            GetComponent<Rigidbody>().angularVelocity = recordPauseAngularVelocity;

            // Restores the pose recorded on pause.
            transform.position = originPosition;
            transform.eulerAngles = originEulerAngles;

            setWheelEnable(carWheelFL, true);
            setWheelEnable(carWheelFR, true);
            setWheelEnable(carWheelBL, true);
            setWheelEnable(carWheelBR, true);

            m_carCamera.OnResumeGame();
        }
        #endregion
}
