/*
 * Orbits the camera around the target each frame from joystick input. The stick's horizontal value
 * sets a yaw and its vertical value a pitch, and both are eased toward over time. The camera is
 * then placed distanceTarget units back along that rotation and aimed at the target.
 */
using UnityEngine;

public class CarCameraAround : MonoBehaviour {
	
	public enum InputType{
		JoyStick=1,
		Gesture,
	}
	
	public Transform        target;
    private float wantedRotationAngle;
    private float wantedRotationAngleX;
    private float currentRotationAngle;
    private float currentRotationAngleX;
    private Quaternion currentRotation;
    private Vector3 currentPosition;
	public float distanceTarget=6f;//距离
	public float rotationAngleSpeed=3f;//转角度的速度
	
	
    [HideInInspector]
    public UIJoyStick joyStick;
    [HideInInspector]
    public GestureRecognition gesture;
    public InputType inputType = InputType.JoyStick;
    private void setPosition()
    {
        if (null == target || null == joyStick)
            return;
		float angleX=joyStick.joyStickPosX;
		float angleY=joyStick.joyStickPosY;
		// A horizontal value of 0.5 gives a yaw of 90 degrees.
		wantedRotationAngle=angleX*180;
		// Maps the vertical value through (y+1)*30 and clamps it to 10–60 degrees: -1 gives 0,
		// raised to 10, while 0 gives 30.
		wantedRotationAngleX=(angleY+1)*60*0.5f;
		wantedRotationAngleX=Mathf.Clamp(wantedRotationAngleX,10,60);
		// LerpAngle eases across the 360-degree wrap; a larger rotationAngleSpeed or frame time
		// moves further per frame.
		currentRotationAngle=Mathf.LerpAngle(currentRotationAngle,wantedRotationAngle,rotationAngleSpeed*Time.deltaTime);
		currentRotationAngleX=Mathf.LerpAngle(currentRotationAngleX,wantedRotationAngleX,rotationAngleSpeed*Time.deltaTime);
		currentRotation=Quaternion.Euler(currentRotationAngleX,currentRotationAngle,0);
		currentPosition=target.transform.position;
		currentPosition-=currentRotation*Vector3.forward*distanceTarget;
		transform.position=currentPosition;
		transform.LookAt(target.transform.position);
    }

    void LateUpdate()
    {
        setPosition();
    }

}
