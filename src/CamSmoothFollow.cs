/*
 * Drives the car follow camera. Init binds the car, reads the framing from its CarCamera and gives
 * the same target to CamThroughWall. In FreeTurn mode, LateUpdate derives speed and turn rate,
 * then places the camera behind the target with eased height, tilt and field of view, pulled in
 * front of walls if IsThroughWall is set. The locked modes just copy the target's pose. Brake and
 * Collision set values that Update and setPosition decay over the following frames.
 */
using UnityEngine;

public class CamSmoothFollow : MonoBehaviour
{
	public Transform                target;
	public Transform                pivot;
	public Transform                childCamera;
	public Camera                   camera;
	public float                    distanceTarget = 10.0f;
	public float                    heightTarget = 5.0f;
	public float                    targetHeightRatio = 0.5f;
	public float                    heightFollowSpeed = 2.0f;
	public float					currrentDistanceTarget;
	public float					currrentHeightTarget;
	public float					rotationAngleSpeedMin = 0.5f;
	public float                    rotationAngleSpeedMax = 3.0f;
	public float					rotationAngleSpeed = 3.0f;
	private Quaternion              currentRotation = Quaternion.identity;
	/// <summary>
	/// Each frame visualAngleRatio is added to currentVisualAngleRatio: 1 pushes the view behind
	/// the car, -1 swings it round to the front, and 0.1 drifts slowly back.
	/// </summary>
	private float                   visualAngleRatio = 1f;
	private float					currentVisualAngleRatio = 1f;
	public float					visualAngleRatioSpeed = 20f;
	public float                    targetFieldOfView = 60.0f;
	public float                    minimumFOV = 55f;
	public float                    maximumFOV = 70.0f;
	public float                    maximumTilt = 15f;
	public bool                     IsThroughWall = true;
	
	[HideInInspector]
	public CarCameraType            carCameraType = CarCameraType.FreeTurn;
	[HideInInspector]
	public CarControl               m_carControl;
	[HideInInspector]
	public CamThroughWall           m_camThroughWall;
	[HideInInspector]
	public Transform                playerTrans;
	[HideInInspector]
	public Rigidbody                playerRigid;

	private float                   wantedHeight ;
	private float                   currentHeight;
    private float                   wantedRotationAngle;
    private float                   currentRotationAngle;
    private Vector3                 currentPosition;
	private float                   time;
	/// <summary>
	/// index and brakeIndex count down in Update and feed the field-of-view wobble and the brake
	/// dip.
	/// </summary>
	private float                   index;
	private float                   tiltAngle;
    private float                   tiltHeight;
	private float                   brakeIndex;
	private float                   speed;
	private Vector3                 collisionPos;
	private Quaternion              collisionRot;
	
	public void Init(CarControl carControl)
	{
		m_carControl = carControl;
		playerTrans = m_carControl.transform;
		playerRigid = m_carControl.rigidbody;

		CarCamera realDriveCarDisplay = this.m_carControl.gameObject.GetComponent<CarCamera>();

		if (null != realDriveCarDisplay) {
			target = realDriveCarDisplay.cameraLookPosition;
			distanceTarget = realDriveCarDisplay.distanceTarget;
			heightTarget = realDriveCarDisplay.heightTarget;
			targetHeightRatio = realDriveCarDisplay.targetHeightRatio;
		}

		m_camThroughWall = this.gameObject.GetComponent<CamThroughWall>();

		m_camThroughWall._target = target;
		m_camThroughWall.heightTarget = heightTarget;
		m_camThroughWall.targetHeightRatio = targetHeightRatio;

		currentHeight = target.position.y;
		currentRotationAngle = target.eulerAngles.y;
		
		time = 1f;
	}

	public void RecoveryOrigin()
	{
		if (target) {
			currentHeight = target.position.y;
			currentRotationAngle = target.eulerAngles.y;
		}
	}
	
	private void setRotationAngleSpeed()
	{
		// Forward speed is the local z velocity times 3.6, so 10 units per second reads as 36, and
		// it is negative when reversing.
		speed = this.playerRigid.transform.InverseTransformDirection(this.playerRigid.velocity).z * 3.6f;

		if (speed < -10f) {
			visualAngleRatio = -1f;
		}
		else if (speed > 10f) {
			visualAngleRatio = 1f;
		}
		else {
			visualAngleRatio = 0.1f;
		}
		
		// Turn rate grows linearly with velocity magnitude, from the minimum at 0 to the maximum
		// at 60 and above; 30 gives 1.75 with the defaults.
		rotationAngleSpeed = Mathf.Lerp(rotationAngleSpeedMin, rotationAngleSpeedMax, Mathf.InverseLerp(0, 60, playerRigid.velocity.magnitude));
	}
	
	private void setPosition()
	{
		if (null == target) {
			return;
		}
		
		wantedHeight = heightTarget + target.position.y;
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightFollowSpeed * Time.deltaTime);
		
		// FOV rises from minimumFOV at speed 0 to maximumFOV at 150. The cosine term adds 5 at
		// rest and swings as index decays, and the brake term takes off up to 30.
		targetFieldOfView = Mathf.Lerp(minimumFOV, maximumFOV, speed / 150f)
			+ 5f * Mathf.Cos(1 * index) + -30f * Mathf.Sin(brakeIndex);
		
		// The int cast makes the sign factor 0 until sideways speed reaches 1. A sideways speed of
		// -25 gives a tilt of 7.5, which the roll clamp below cuts to 5.
		tiltAngle = Mathf.Lerp(0, maximumTilt * (int)Mathf.Clamp(-playerTrans.InverseTransformDirection(playerRigid.velocity).x, -1f, 1f),
			Mathf.Abs(playerTrans.InverseTransformDirection(playerRigid.velocity).x) / 50f);

		currentVisualAngleRatio += visualAngleRatio * visualAngleRatioSpeed * Time.deltaTime;
		currentVisualAngleRatio = Mathf.Clamp(currentVisualAngleRatio, -1f, 1f);
		// At a ratio of 1 the camera keeps the target's yaw and sits behind it; at -1 it adds 180
		// degrees and faces the car from the front.
		wantedRotationAngle = target.eulerAngles.y - (currentVisualAngleRatio - 1f) * 90f;

		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationAngleSpeed * Time.deltaTime);
		currentRotation = Quaternion.Euler(0, currentRotationAngle, 0f);
		
		// Lifts the camera by up to 1.5 as the car pitches; (1 - cos pitch) × 150 reaches that cap
		// at about 8 degrees.
		tiltHeight = Mathf.Lerp(tiltHeight, Mathf.Clamp((1f - Mathf.Cos(Mathf.Deg2Rad * playerTrans.transform.eulerAngles.x)) * 150f, 0f, 1.5f), Time.deltaTime);
		
		currentPosition = target.position;
		currentPosition -= currentRotation * Vector3.forward * distanceTarget;
		currentPosition.y = currentHeight + tiltHeight;

		if (IsThroughWall) {
			transform.position = m_camThroughWall.GetThroughWallPosition(currentPosition);
		}
		else {
			transform.position = currentPosition;
		}
		
		transform.LookAt(target.position + Vector3.up * targetHeightRatio * heightTarget);
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Clamp(tiltAngle, -5f, 5f));

		// Collision offsets decay toward zero while the pivot chases them, which gives a short
		// shake that settles.
		collisionPos = Vector3.Lerp(collisionPos, Vector3.zero, Time.deltaTime * 5f);
		collisionRot = Quaternion.Lerp(collisionRot, Quaternion.identity, Time.deltaTime * 5f);

		pivot.transform.localPosition = Vector3.Lerp(pivot.transform.localPosition, collisionPos, Time.deltaTime * 5f);
		pivot.transform.localRotation = Quaternion.Lerp(pivot.transform.localRotation, collisionRot, Time.deltaTime * 5f);
	}

	private void Update()
	{
		if (index > 0) {
			index -= Time.deltaTime * 5f;
		}

		if (brakeIndex > 0) {
			brakeIndex -= Time.deltaTime;
		}

		if (carCameraType == CarCameraType.LockInside) {
			camera.fieldOfView = 60;
		}
		else {
			camera.fieldOfView = Mathf.Lerp(camera.fieldOfView, targetFieldOfView, Time.deltaTime * 3f);
		}
	}

	private void LateUpdate()
	{
		if (null == target) {
			return;
		}
		
		switch(carCameraType) {		
			case CarCameraType.FreeTurn:
				setRotationAngleSpeed();
				setPosition();
				break;
			case CarCameraType.LockBack:
			case CarCameraType.LockInside:
			case CarCameraType.LockSideView:
			case CarCameraType.LockSelfAround:
				transform.position = target.position;
				transform.rotation = target.rotation;
				break;
		}
	}
	
	public void Brake()
	{
		if (!enabled || carCameraType != CarCameraType.FreeTurn) {
			return;
		}

		// Dip strength is 0.015 per speed unit, capped at π/2; a speed of 100 gives 1.5, whose
		// sine is nearly 1, for an almost full 30 degree FOV drop.
		brakeIndex = Mathf.Clamp(speed * 0.015f, 0, 90f * Mathf.Deg2Rad);
	}
	
	public void Collision(Collision collision)
	{
		if (!enabled || carCameraType != CarCameraType.FreeTurn) {
			return;
		}
		
		Vector3 breakForce = collision.relativeVelocity;
        // Contacts whose normal lies near the camera's up axis, such as floor hits, are scaled
        // toward zero.
        breakForce *= 1 - Mathf.Abs(Vector3.Dot(transform.up, collision.contacts[0].normal));
        float impact = Mathf.Abs(Vector3.Dot(collision.contacts[0].normal, breakForce.normalized));
        
        // Only hits with an effective strength of at least 5 shake the camera, and the push is
        // taken in camera space and divided by 30.
        if (breakForce.magnitude * impact >= 5.0f) {
        	Vector3 localImpact = transform.InverseTransformDirection(breakForce) / 30f;
        	collisionPos -= localImpact * 3.0f;
        	collisionRot = Quaternion.Euler(new Vector3(-localImpact.z * 30.0f, -localImpact.y * 30.0f, -localImpact.x * 30.0f));
        	
        	targetFieldOfView = camera.fieldOfView - Mathf.Clamp(collision.relativeVelocity.magnitude, 0, 15);
        	index = Mathf.Clamp(collision.relativeVelocity.magnitude / 5, 0, 10);
        }
	}
}
