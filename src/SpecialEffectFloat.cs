/*
 * Circles the object around the local position it had at Awake, with radius floatRange and
 * floatSpeed radians per second; at angle zero it sits floatRange below that point.
 */
using UnityEngine;

public class SpecialEffectFloat : MonoBehaviour {
	public float floatRange =5f;
	public float floatSpeed=5f;
   public static  float PI =3.1415925f;

	private float angleRad = 0f;
	private Vector3 originPosition = Vector3.zero;
	
	void Awake()  {
        originPosition = transform.localPosition;	  
    }
	
	// Update is called once per frame
	void Update () {
	    angleRad += Time.deltaTime * floatSpeed;
		angleRad = (angleRad<=2*PI) ? angleRad : 0f;
		
		transform.localPosition = originPosition - floatRange *Mathf.Sin(angleRad)*Vector3.right 
			                                     - floatRange *Mathf.Cos(angleRad)*Vector3.up;
	}
	
}
