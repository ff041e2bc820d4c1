/*
 * Orbits this transform around a target at distanceTarget, steered by gesture drags, and keeps it
 * looking at the target. Each LateUpdate turns the drag delta into a wanted yaw and pitch and
 * eases the current angles toward them. It then places the camera behind that rotation and adds a
 * slow swaying yaw drift. Nothing moves until SetCameraInfo supplies the target and gesture and
 * seeds the angles from the current local rotation.
 */
using UnityEngine;

public class CamLookAtCar : MonoBehaviour
{
	public Transform target;
	public GestureRecognition gesture;
	public float distanceTarget = 6f;

	public float rotationAngleSpeed = 3f;
	public float minRotationAngleX;

	private float wantedRotationAngle;
	private float wantedRotationAngleX;
	private float currentRotationAngle;
	private float currentRotationAngleX;
	private Quaternion currentRotation;
	private Vector3 currentPosition;
	private float time;

	
	private void setPosition()
	{
		if (null == target || null == gesture) {
			return;
		}
		
		float inputX = gesture.deltaMove.x * Time.deltaTime * 15f;
		float inputY = gesture.deltaMove.y * Time.deltaTime * 10f;
		// Input is capped at 10 degrees a frame, so a fast swipe turns the view at most that far
		// per frame.
		inputX = Mathf.Clamp(inputX, -10f , 10f);
		inputY = Mathf.Clamp(inputY, -10f , 10f);

		wantedRotationAngle += inputX;
		wantedRotationAngleX -= inputY;

		// Yaw above 360 jumps back to 0, and LerpAngle takes the short way across that seam. Pitch
		// stays between minRotationAngleX and 45 degrees.
		wantedRotationAngle = (wantedRotationAngle <= 360f) ? wantedRotationAngle : 0f;
		wantedRotationAngleX = Mathf.Clamp(wantedRotationAngleX, minRotationAngleX, 45f);

		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationAngleSpeed * Time.deltaTime);
		currentRotationAngleX = Mathf.LerpAngle(currentRotationAngleX, wantedRotationAngleX, rotationAngleSpeed * Time.deltaTime);

		currentRotation = Quaternion.Euler(currentRotationAngleX, currentRotationAngle, 0f);

		currentPosition = target.position;
		currentPosition -= currentRotation * Vector3.forward * distanceTarget;

		this.transform.position = currentPosition;
		this.transform.LookAt(target.position);
		
		RandomFloat();
	}
	
	private void RandomFloat()
	{
		time += Time.deltaTime;
		// The wanted yaw moves at 2·sin(time) degrees per second, so it sways back and forth over
		// about 4 degrees with a period of about 6.3 seconds.
		wantedRotationAngle += Mathf.Sin(time) * Time.deltaTime * 2f;
	}

	private void LateUpdate()
	{
		setPosition();
	}

	public void SetCameraInfo(Transform _target, GestureRecognition _gesture, float _distanceTarget = 6f, float rotationAngleX = 0f, float rotationAngleY = 0f)
	{
		target = _target;
		gesture = _gesture;
		distanceTarget = _distanceTarget;

		wantedRotationAngle = rotationAngleY;
		wantedRotationAngleX = rotationAngleX;
		
		currentRotationAngleX = this.transform.localEulerAngles.x;
		currentRotationAngle = this.transform.localEulerAngles.y;
	}
}
