/*
 * Resizes a UISprite between fromShape and toShape over durationTime seconds on press, and back
 * again on release. Awake finds the sprite and precomputes timeSpeed. OnPressEvent takes its
 * starting progress from the current sprite height, and one EffectScale coroutine at a time writes
 * the lerped width and height each frame.
 */
using UnityEngine;
using System.Collections;

public class ButtonEffectShape : UIButtonEffect
{
	public UISprite                         mSprite;
	public Vector2							fromShape;
	public Vector2							toShape;
	public float                            durationTime = 0.50f;
	
	private float                           timeSpeed;
	private bool							isRunning;
	private float							time = 1f;
	private bool                            isPositive = true;
	
	
	private void Awake()
	{
		if (null == mSprite) {
			mSprite = this.gameObject.GetComponent<UISprite>();
		
			if (null == mSprite) {
				enabled = false;
			}
		}
		
		// With the default 0.5 seconds, timeSpeed is 2, so a full change takes half a second.
		timeSpeed = 1f / durationTime;
	}
	
	protected override void OnPressEvent(bool onPress)
	{
		if (onPress) {	
			isPositive = true;
			time = Mathf.InverseLerp(fromShape.y, toShape.y, mSprite.height);
		}
		else {
			isPositive = false;
			time = Mathf.InverseLerp(toShape.y, fromShape.y, mSprite.height);
		}

		if (!isRunning) {
			StartCoroutine(EffectScale());
		}
	}

	IEnumerator EffectScale()
	{
		Vector2 tempShape = Vector3.zero;

		isRunning = true;
		
		while (time <= 1f) {
			time += Time.deltaTime * timeSpeed;
			
			if (isPositive) {
				tempShape = Vector2.Lerp(fromShape, toShape, time);
			}
			else {
				tempShape = Vector2.Lerp(toShape, fromShape, time);
			}

			// Sizes are truncated to whole pixels, so a lerped 47.9 becomes 47.
			mSprite.width = (int)tempShape.x;
			mSprite.height = (int)tempShape.y;

			yield return new WaitForSeconds(0);
		}
		
		isRunning = false;
	}
}
