/*
 * Drives the visible car each frame from the physics wheels held by CarControl. Update either
 * places and steers the four wheel parents or, when the interior view is active, turns the cockpit
 * steering wheel; after that it spins each wheel mesh and lays skidmarks and skid smoke. Awake
 * caches CarControl, CarChassis and the memory quality. Start takes the shared Skidmarks and smoke
 * emitter from CarCommonSetting and builds one CarWheelData per wheel. That data carries state
 * between frames, so its order (FL, FR, BL, BR) must match the calls in Update.
 */
using UnityEngine;
public class CarVisualShow : MonoBehaviour 
{
	/// <summary>
	/// 轮胎3D Transform
	/// </summary>
	public Transform wheel_Parent_BL;
	public Transform wheel_Parent_BR;
	public Transform wheel_Parent_FL;
	public Transform wheel_Parent_FR;
	/// <summary>
	/// 轮胎模型
	/// </summary>
	public Transform wheelFL;
	public Transform wheelFR;
	public Transform wheelBL;
	public Transform wheelBR;

	/// <summary>
	/// Each weight ramps from 0 at Begin to 1 at Begin + Range of the absolute slip ratio. For
	/// example, a forward slip of 2.0 with begin 1.5 and range 1.0 gives 0.5. The smoke times are
	/// seconds of accumulated smoke intensity.
	/// </summary>
	public float forwardSkidmarksBegin = 1.5f,
				 forwardSkidmarksRange = 1.0f,
				 sidewaysSkidmarksBegin = 1.5f,
				 sidewaysSkidmarksRange = 1.0f,
				 skidmarksOffset = 0f,
				 skidmarksWidth = 0.5f,
				 forwardSmokeBegin = 5.0f,
				 forwardSmokeRange = 3f,
				 sidewaysSmokeBegin = 4.0f,
				 sidewaysSmokeRange = 3.0f,
				 smokeStartTime = 2f,
				 smokePeakTime = 8f,
				 smokeMaxTime = 10f;

	/// <summary>
	/// Time step used to push each skidmark point ahead of the contact, chosen anew for each wheel
	/// in setWheelVisual.
	/// </summary>
	private float deltaTime = 0;

	[HideInInspector]
	public float totalSkidValue;
	[HideInInspector]
	public float detalValue;

	/// <summary>
	/// 刹车痕计算
	/// </summary>
	[System.Serializable]
	public class CarWheelData
	{
		/// <summary>
		/// Sideways (car-local x) distance from the physics wheel to its visual parent, measured
		/// once in Start.
		/// </summary>
		public float colliderOffset;
		/// <summary>
		/// colliderOffset shifted by skidmarksOffset: subtracted for left wheels, added for right
		/// wheels.
		/// </summary>
		public float skidmarkOffset;
		/// <summary>
		/// -1 means no strip in progress; otherwise the index returned by AddSkidmarksPoint, passed
		/// back so the next point continues the same strip.
		/// </summary>
		public int lastIndex = -1;
		public Vector3 wheelVelocity;
		public Vector3 groundSpeed;
		/// <summary>
		/// When nonzero it replaces Time.deltaTime for one frame and is then cleared.
		/// </summary>
		public float skidmarksTime;
		/// <summary>
		/// Time of the previous smoke update, used with Time.time to count particles due.
		/// </summary>
		public float skidSmokeTime = Time.time;
		public Vector3 skidSmokePos = Vector3.zero;
		/// <summary>
		/// Seconds of accumulated smoke, clamped to 0..smokeMaxTime while grounded.
		/// </summary>
		public float skidSmokeIntensity;
	}
	public CarWheelData[] m_carWheelData;

	private CarControl m_carControl;
	private CarChassis m_carChassis;

	private Skidmarks m_skidmarks;

	private ParticleEmitter		m_skidSmoke;

	public float steeringWheelMax = 260f;

	Quality MemoryQuality = Quality.High;

	void Awake()
	{
		this.m_carControl = this.transform.GetComponent<CarControl>();
		this.m_carChassis = gameObject.GetComponentInChildren<CarChassis>();

		// Read once; setWheelPosition raycasts for ground only at High quality or above.
		MemoryQuality = QuailtyManage.GetCMemoryQuality();
	}

	void Start()
	{
		// Without the shared settings, m_skidmarks and m_skidSmoke stay null.
		if(null != CarCommonSetting.Instance)
		{
			this.m_skidmarks = CarCommonSetting.Instance.m_skidmarks;
			this.m_skidSmoke = CarCommonSetting.Instance.m_skidSmoke;
		}
		int wheelCount = 4;
		this.m_carWheelData = new CarWheelData[wheelCount];
		for(int i = 0; i < wheelCount; i++)
		{
			this.m_carWheelData[i] = new CarWheelData();
		}
		// The world-space gap is turned into car-local axes and only x is kept, so the offset
		// follows the car when it turns.
		this.m_carWheelData[0].colliderOffset = this.transform.InverseTransformDirection(this.wheel_Parent_FL.position - this.m_carControl.carWheelFL.transform.position).x;
		this.m_carWheelData[1].colliderOffset = this.transform.InverseTransformDirection(this.wheel_Parent_FR.position - this.m_carControl.carWheelFR.transform.position).x;
		this.m_carWheelData[2].colliderOffset = this.transform.InverseTransformDirection(this.wheel_Parent_BL.position - this.m_carControl.carWheelBL.transform.position).x;
		this.m_carWheelData[3].colliderOffset = this.transform.InverseTransformDirection(this.wheel_Parent_BR.position - this.m_carControl.carWheelBR.transform.position).x;
		this.m_carWheelData[0].skidmarkOffset = this.m_carWheelData[0].colliderOffset - skidmarksOffset;
		this.m_carWheelData[1].skidmarkOffset = this.m_carWheelData[1].colliderOffset + skidmarksOffset;
		this.m_carWheelData[2].skidmarkOffset = this.m_carWheelData[2].colliderOffset - skidmarksOffset;
		this.m_carWheelData[3].skidmarkOffset = this.m_carWheelData[3].colliderOffset + skidmarksOffset;
	}

	void Update()
	{
		// In the interior view the wheel parents are not repositioned; the sign of the steering
		// input picks the left or right steer angle for the cockpit wheel.
		if(this.m_carChassis.interiorCar.gameObject.activeSelf)
		{
			this.setSteeringWheel(this.m_carChassis.steeringWheel, this.m_carControl.inputSteerAngle < 0 ? this.m_carControl.m_steerL : this.m_carControl.m_steerR);
		}
		else
		{
			this.setWheelPosition(this.m_carControl.carWheelFL, this.wheel_Parent_FL, this.m_carControl.m_steerL, this.m_carWheelData[0]);
			this.setWheelPosition(this.m_carControl.carWheelFR, this.wheel_Parent_FR, this.m_carControl.m_steerR, this.m_carWheelData[1]);
			// Rear wheels never steer, so their angle is fixed at 0.
			this.setWheelPosition(this.m_carControl.carWheelBL, this.wheel_Parent_BL, 0f, this.m_carWheelData[2]);
			this.setWheelPosition(this.m_carControl.carWheelBR, this.wheel_Parent_BR, 0f, this.m_carWheelData[3]);
		}
		
		// Spin, skidmarks and smoke run in both views.
		this.setWheelVisual(m_carControl.carWheelFL, this.wheelFL, this.wheel_Parent_FL, this.m_carWheelData[0]);
		this.setWheelVisual(m_carControl.carWheelFR, this.wheelFR, this.wheel_Parent_FR, this.m_carWheelData[1]);
		this.setWheelVisual(m_carControl.carWheelBL, this.wheelBL, this.wheel_Parent_BL, this.m_carWheelData[2]);
		this.setWheelVisual(m_carControl.carWheelBR, this.wheelBR, this.wheel_Parent_BR, this.m_carWheelData[3]);
	}

	/// <summary>
	/// Negative, so radius - bias lifts the parent 0.05 above the ray hit.
	/// </summary>
	private float wheelGroundedBias = -0.05f;
	private void setWheelVisual(CarWheel carWheel, Transform wheelMesh, Transform wheel_Parent, CarWheelData carWheelData)
	{
		WheelCollider wheelCollider = carWheel.getWheelCollider();
		/**检查车轮是否在地上**/
		WheelHit wheelHit;
		if (wheelCollider.GetGroundHit(out wheelHit))
		{
			// Car velocity at the contact minus the velocity of a moving ground body gives
			// velocity relative to the surface.
			carWheelData.wheelVelocity = this.GetComponent<Rigidbody>().GetPointVelocity(wheelHit.point);
			if (wheelHit.collider.attachedRigidbody)
				carWheelData.wheelVelocity -= wheelHit.collider.attachedRigidbody.GetPointVelocity(wheelHit.point);
			float forwardPeakSlip = carWheel.getForwardPeakSlip(),
				  forwardMaxSlip = carWheel.getForwardMaxSlip(),
				  inputMotorTorqueSlip = carWheel.inputMotorTorqueSlip,
				  inputBrakeTorqueSlip = carWheel.inputBrakeTorqueSlip;
			// In the wheel parent's axes, z is the rolling speed along the wheel's heading.
			carWheelData.groundSpeed = wheel_Parent.transform.InverseTransformDirection(carWheelData.wheelVelocity);
		
			// Positive when motor slip outweighs brake slip, negative when braking dominates.
			float groundRotationSpeed = Mathf.Abs(inputMotorTorqueSlip) - Mathf.Max(inputBrakeTorqueSlip);
			float wheelRotationSpeed;
			if (groundRotationSpeed >= 0f)
			{
				// Wheelspin case. With groundSpeed.z 10, ground rotation 3 and peak 1, the wheel
				// turns at 10 + 2 = 12, negated for reverse torque.
				float forwardSlip = groundRotationSpeed - forwardPeakSlip;
				if (forwardSlip > 0)
				{
					wheelRotationSpeed = Mathf.Abs(carWheelData.groundSpeed.z) + forwardSlip;
					if (inputMotorTorqueSlip < 0)
						wheelRotationSpeed = -wheelRotationSpeed;
				}
				else
					wheelRotationSpeed = carWheelData.groundSpeed.z;
			}
			else
			{
				// The range runs from max down to peak, so the result is 1 at or below peak slip
				// and 0 at max. With peak 1, max 3 and braking 2, the wheel rolls at half ground
				// speed.
				float groundRejectionLerp = Mathf.InverseLerp(forwardMaxSlip, forwardPeakSlip, -groundRotationSpeed);
				wheelRotationSpeed = carWheelData.groundSpeed.z * groundRejectionLerp;
			}
			
			// Linear speed over radius gives rad/s, times the frame time, converted to degrees
			// about local x.
			wheelMesh.Rotate(wheelRotationSpeed / wheelCollider.radius * Time.deltaTime * Mathf.Rad2Deg, 0f, 0f);
			// Uses the one-off skidmarksTime if set, otherwise this frame's time step.
			deltaTime = carWheelData.skidmarksTime;
			if (PublicTools.IsFloatEqualZero(deltaTime))
				deltaTime = Time.deltaTime;
			else
				carWheelData.skidmarksTime = 0f;
			// The stronger of forward and sideways slip decides the skidmark weight.
			float forwardWeight = Mathf.InverseLerp(forwardSkidmarksBegin, forwardSkidmarksBegin + forwardSkidmarksRange, Mathf.Abs(carWheel.getForwardSlipRatio())),
				  sidewaysWeight = Mathf.InverseLerp(sidewaysSkidmarksBegin, sidewaysSkidmarksBegin + sidewaysSkidmarksRange, Mathf.Abs(carWheel.getSidewaysSlipRatio())),
				  weight = Mathf.Max(forwardWeight, sidewaysWeight);
			const float shiftIdleEffectsMin = 2f;
			float forwardSkidmarksBeginMin = Mathf.Min(forwardSkidmarksBegin, shiftIdleEffectsMin);
			// Under braking with enough forward slip, the forward weight is recomputed from ground
			// speed. For example, with begin 1.5 and groundSpeed.z 1.0 it is InverseLerp(1.5, 2.5,
			// 2.5) = 1.
			if (groundRotationSpeed < 0f && Mathf.Abs(carWheel.getForwardSlipRatio()) >= forwardSkidmarksBeginMin)
			{
				forwardWeight = Mathf.InverseLerp(forwardSkidmarksBegin, forwardSkidmarksBegin + forwardSkidmarksRange, Mathf.Abs(carWheelData.groundSpeed.z + forwardSkidmarksBeginMin));
				weight = Mathf.Max(forwardWeight, sidewaysWeight);
			}
			totalSkidValue = weight;
			detalValue = wheelHit.force / wheelCollider.suspensionSpring.spring;
			// The point is advanced by velocity times the time step and shifted sideways. Its
			// intensity is scaled by load, clamped to 0..1, and the returned index links the next
			// point.
			if (PublicTools.IsFloatGreaterZero(weight))
				carWheelData.lastIndex = m_skidmarks.AddSkidmarksPoint(wheelHit.point + carWheelData.wheelVelocity * deltaTime + carWheel.transform.right * carWheelData.skidmarkOffset, wheelHit.normal, weight *
					Mathf.Clamp01(wheelHit.force / wheelCollider.suspensionSpring.spring), skidmarksWidth, carWheelData.lastIndex);
			else // Reset the lastIndex.
				carWheelData.lastIndex = -1;
			
			forwardWeight = Mathf.InverseLerp(forwardSmokeBegin, forwardSmokeBegin + forwardSmokeRange, Mathf.Abs(carWheel.getForwardSlipRatio()));
			// Sideways smoke is scaled by the wheel's drift factor.
			sidewaysWeight = Mathf.InverseLerp(sidewaysSmokeBegin, sidewaysSmokeBegin + sidewaysSmokeRange, Mathf.Abs(carWheel.getSidewaysSlipRatio())) * carWheel.getDriftFactor();
			weight = Mathf.Max(forwardWeight, sidewaysWeight);
			float skidSmokeIntensity = carWheelData.skidSmokeIntensity;
			// Sideways slip raises intensity to at least sidewaysWeight × smokePeakTime; weight
			// 0.5 with peak 8 gives 4.
			if (sidewaysWeight > 0 && skidSmokeIntensity < sidewaysWeight * smokePeakTime)
				skidSmokeIntensity = sidewaysWeight * smokePeakTime;
			float forwardSmokeBeginMin = Mathf.Min(forwardSmokeBegin, shiftIdleEffectsMin);
			if (groundRotationSpeed < 0f && Mathf.Abs(carWheel.getForwardSlipRatio()) >= forwardSmokeBeginMin)
			{
				forwardWeight = Mathf.InverseLerp(forwardSmokeBegin, forwardSmokeBegin + forwardSmokeRange, Mathf.Abs(carWheelData.groundSpeed.z + forwardSmokeBeginMin));
				weight = Mathf.Max(forwardWeight, sidewaysWeight);
				// Braking smoke starts at no less than smokeStartTime.
				if (skidSmokeIntensity < smokeStartTime)
					skidSmokeIntensity = smokeStartTime;
			}
			// Intensity rises while there is smoke weight and decays otherwise, then is clamped.
			if (weight > 0)
				skidSmokeIntensity += deltaTime;
			else
				skidSmokeIntensity -= deltaTime;
			if (skidSmokeIntensity >= smokeMaxTime)
				skidSmokeIntensity = smokeMaxTime;
			else if (skidSmokeIntensity < 0)
				skidSmokeIntensity = 0;
			// Fades smoke in from start to peak time; with the defaults, intensity 5 gives 0.5.
			weight *= Mathf.InverseLerp(smokeStartTime, smokePeakTime, skidSmokeIntensity);
			Vector3 newPosition = wheelHit.point + transform.up * wheelCollider.radius * 0.5f + transform.right * carWheelData.skidmarkOffset;
			
			if (PublicTools.IsFloatGreaterZero(weight))
			{
				// Counts the integer crossings of time × rate since the last update. For example,
				// rate 20, last 1.02 and now 1.06 give ceil(21.2) - ceil(20.4) = 1 particle.
				float newEmission = Random.Range(m_skidSmoke.minEmission, m_skidSmoke.maxEmission),
					  timeEmit1 = carWheelData.skidSmokeTime * newEmission,
					  timeEmit2 = Time.time * newEmission;
				int numParticlesToEmit = Mathf.CeilToInt(timeEmit2) - Mathf.CeilToInt(timeEmit1),
					emitStart = Mathf.CeilToInt(timeEmit1);
				Vector3 newWorldVelocity = wheelCollider.transform.TransformDirection(m_skidSmoke.localVelocity) + m_skidSmoke.worldVelocity;
				// Adds an eighth of the gap between ground and wheel speed along the heading, so
				// spin or lock throws smoke forward or back.
				newWorldVelocity += wheel_Parent.forward * (carWheelData.groundSpeed.z - wheelRotationSpeed) * 0.125f;
				newWorldVelocity += carWheelData.wheelVelocity * m_skidSmoke.emitterVelocityScale;
				for (int j = 0; j < numParticlesToEmit; ++j)
				{
					// Places each particle proportionally between the previous and the new smoke
					// position, so smoke spreads along the path instead of bunching.
					float emitTime = Mathf.InverseLerp(timeEmit1, timeEmit2, emitStart + j);
					Vector3 emitOffset = new Vector3(Random.Range(-0.3f, 0.3f), Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f)),
						newRndVelocity = new Vector3(Random.Range(-m_skidSmoke.rndVelocity.x, m_skidSmoke.rndVelocity.x), Random.Range(-m_skidSmoke.rndVelocity.y, m_skidSmoke.rndVelocity.y), Random.Range(-m_skidSmoke.rndVelocity.z, m_skidSmoke.rndVelocity.z));
					float newSize = Random.Range(m_skidSmoke.minSize, m_skidSmoke.maxSize),
						newEnergy = Random.Range(m_skidSmoke.minEnergy, m_skidSmoke.maxEnergy),
						newRotation = m_skidSmoke.rndRotation ? Random.value * 360 : 0,
						newAngularVelocity = m_skidSmoke.angularVelocity + Random.Range(-m_skidSmoke.rndAngularVelocity, m_skidSmoke.rndAngularVelocity);
					// Energy is scaled by weight, so faint smoke is also short-lived.
					m_skidSmoke.Emit(Vector3.Lerp(carWheelData.skidSmokePos, newPosition, emitTime) + emitOffset, newWorldVelocity + newRndVelocity, newSize * 1.0f, newEnergy * weight, Color.white, newRotation, newAngularVelocity);
				}
			}
			// Saved every grounded frame, even without emission, so the next count starts from
			// now.
			carWheelData.skidSmokeTime = Time.time;
			carWheelData.skidSmokePos = newPosition;
			carWheelData.skidSmokeIntensity = skidSmokeIntensity;
		}
		else 
		{
			// In the air the mesh spins from collider rpm; rpm × 6 is degrees per second.
			wheelMesh.Rotate(wheelCollider.rpm * 6f * Time.deltaTime, 0f, 0f);
			carWheelData.lastIndex = -1;
			carWheelData.skidmarksTime = 0f;
			carWheelData.skidSmokeTime = Time.time;
			// Parks the smoke origin below the wheel so that emission on landing starts from
			// there; intensity decays unclamped meanwhile.
			carWheelData.skidSmokePos = carWheel.transform.position - carWheel.transform.up * ((wheelCollider.suspensionDistance + wheelCollider.radius * 0.5f) * carWheel.transform.lossyScale.y)
				+ transform.right * carWheelData.skidmarkOffset;
			carWheelData.skidSmokeIntensity -= Time.deltaTime;
		}
	}

	/// <summary>
	/// 控制3D车轮位置
	/// </summary>
	/// <param name="carWheel">车轮</param>
	private void setWheelPosition(CarWheel carWheel, Transform wheel_Parent, float steerAngle, CarWheelData wheelData)
	{
		WheelCollider wheelCollider = carWheel.getWheelCollider();

		// Below High quality the wheel is always drawn at full suspension drop.
		if(Quality.High <= MemoryQuality)
		{
			RaycastHit wheelHit;
			// The ray covers suspension travel plus radius, scaled by the wheel's world y scale.
			if (Physics.Raycast(carWheel.transform.position, -carWheel.transform.up, out wheelHit, (wheelCollider.suspensionDistance + wheelCollider.radius) * carWheel.transform.lossyScale.y))
				wheel_Parent.position = wheelHit.point + carWheel.transform.up * (wheelCollider.radius - wheelGroundedBias) + transform.right * wheelData.colliderOffset;
			else
				wheel_Parent.position = carWheel.transform.position - carWheel.transform.up * (wheelCollider.suspensionDistance + wheelGroundedBias) + transform.right * wheelData.colliderOffset;
		}
		else
		{
			wheel_Parent.position = carWheel.transform.position - carWheel.transform.up * (wheelCollider.suspensionDistance + wheelGroundedBias) + transform.right * wheelData.colliderOffset;
		}

		// Only the y Euler angle is replaced; the other axes are kept.
		Vector3 newAngles = wheel_Parent.localEulerAngles;
		newAngles.y = steerAngle;
		wheel_Parent.localEulerAngles = newAngles;
	}
	/// <summary>
	/// 首人称方向盘摆动
	/// </summary>
	private void setSteeringWheel(Transform steeringWheel, float steerAngle)
	{
		Vector3 steerAngleSet = steeringWheel.localEulerAngles;
		// Maps steer angle to wheel rotation. For example, max 260, steer 15 and MaxSteerAngle 30
		// give 130 degrees.
		steerAngleSet.z = steeringWheelMax * steerAngle / m_carControl.MaxSteerAngle;
		steeringWheel.localEulerAngles = steerAngleSet;
	}
}
