/*
 * Records the local position and rotation at Start and pulls back toward them every physics step,
 * so any displacement springs back. Each step covers speed × deltaTime of the remaining gap: with
 * speed 10 and a 0.02 step, that is 20 percent.
 */
using UnityEngine;

public class KeepOrigin : MonoBehaviour {
	
	private  Vector3 originPosition;
	private  Quaternion originRotation;
	public float speed=10f;
	// Use this for initialization
	void Start () {
		originPosition=this.transform.localPosition;
		originRotation=this.transform.localRotation;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		this.transform.localPosition=Vector3.Lerp(this.transform.localPosition,originPosition,speed*Time.deltaTime);
		this.transform.localRotation=Quaternion.Slerp(this.transform.localRotation,originRotation,speed*Time.deltaTime);
	}
}
