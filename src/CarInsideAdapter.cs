/*
 * On Awake, shifts the object along local x in proportion to how far the screen's width/height
 * ratio differs from the 1.6666666 design ratio, then moves the joint's connected anchor to the
 * new spot. Example: 16:9 is 1.7778, giving (1.7778 / 1.6667 - 1) * 0.5 ≈ 0.033; 4:3 gives (0.8 -
 * 1) * 0.5 = -0.1.
 */
using UnityEngine;

public class CarInsideAdapter : MonoBehaviour 
{
	public float	scaleLength		= 0.5f;

	public ConfigurableJoint configurableJoint;

	public KeepOrigin keepOrigin;

	private Vector3 originPosition;

	private void Awake()
	{
		configurableJoint = gameObject.GetComponent<ConfigurableJoint>();
		keepOrigin = gameObject.GetComponent<KeepOrigin>();

		float designAspect = 1.6666666f;
		float screenAspect = (float)Screen.width/Screen.height;

		originPosition = transform.localPosition;
		
		transform.localPosition = originPosition + new Vector3((screenAspect/designAspect - 1) * scaleLength,0,0);

		// Setting the anchor after the move makes the joint hold the adjusted position and not the
		// original one.
		configurableJoint.connectedAnchor = transform.localPosition;
	}
}
