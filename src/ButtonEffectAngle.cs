/*
 * Rotates the transform's local Euler angles from fromEulerAngles to toEulerAngles over
 * durationTime seconds when pressed, and back when released. OnPressEvent picks the direction and
 * a starting progress and enables the component. Update then advances that progress each frame and
 * disables the component when it finishes, so Update stops running between presses.
 */
using UnityEngine;

public class ButtonEffectAngle : UIButtonEffect
{
	public UISprite                         mSprite;
	public float                            durationTime = 0.50f;
	public Vector3							fromEulerAngles;
	public Vector3							toEulerAngles;
	
	private bool                            statePress;
	private bool							isRunning;
	private float							time = 1f;


	private void Awake()
	{
		if (null == mSprite) {
			mSprite = this.gameObject.GetComponent<UISprite>();
		
			if (null == mSprite) {
				enabled = false;
			}
		}
	}
	
	protected override void OnPressEvent(bool onPress)
	{
		base.OnPressEvent(onPress);
		
		if (null == mSprite) {
			return;
		}
		
        statePress = onPress;
		isRunning = true;
        enabled = true;
        if (statePress) {	
			// Progress starts from the current z angle, so a release in mid-animation reverses
			// from where the button is; for example, from 0, to 90 and a current 30 give time 1/3.
			time = Mathf.InverseLerp(fromEulerAngles.z, toEulerAngles.z, transform.localEulerAngles.z);
		}
		else {
			time = Mathf.InverseLerp(toEulerAngles.z, fromEulerAngles.z, transform.localEulerAngles.z);
		}
	}
	
	private void Update()
	{
		if (isRunning) {
			time += Time.deltaTime * (1f / durationTime);
			
			if (time < 1f) {
				if (statePress) {
					Vector3 tempShape = Vector3.Lerp(fromEulerAngles, toEulerAngles, time);
					transform.localEulerAngles = tempShape;
				}
				else {
					Vector3 tempShape = Vector3.Lerp(toEulerAngles, fromEulerAngles, time);
					transform.localEulerAngles = tempShape;
				}
			}
			else {
				if (statePress) {
					transform.localEulerAngles = toEulerAngles;
				}
				else {
					transform.localEulerAngles = fromEulerAngles;
				}

				isRunning = false;
				enabled = false;
			}
		}
	}
}
