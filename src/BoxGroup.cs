/*
 * Turns a group of child BoxDetect boxes physical on a trigger hit and puts them all back later.
 * GetBoxDetect must run first so that group_Boxs, each box's link back to this group and its start
 * pose are set before DetectTriggerEnter uses them.
 */
using UnityEngine;


public class BoxGroup : MonoBehaviour {
	public BoxDetect[]      group_Boxs;
	public float            safeDistance = 50;
	
	private Transform       currentDetectBox;
	private Transform       thisCollider;
	
	
	public void DetectTriggerEnter(Transform detectBox, Transform _thisCollider)
	{
		currentDetectBox = detectBox;
		thisCollider = _thisCollider;
		
		for(int i = 0, length = group_Boxs.Length; i < length; i++) {
			group_Boxs[i].addRigidbody();
		}

		// Restoring waits 20 seconds, and recoveryOriginal then reschedules itself every 10
		// seconds until the two transforms are at least safeDistance apart; with the default 50,
		// transforms 30 units apart wait again.
		Invoke("recoveryOriginal", 20f);
	}
	
	private void recoveryOriginal()
	{
		float length = Vector3.Distance(currentDetectBox.position, thisCollider.position);
		
		if (length >= safeDistance) {
			for(int i = 0, size = group_Boxs.Length; i < size; i++) {
				group_Boxs[i].recoveryOriginal();
			}
		}
		else {	
			Invoke("recoveryOriginal", 10f);
		}
	}
	

	public void GetBoxDetect()
	{
		group_Boxs = this.gameObject.GetComponentsInChildren<BoxDetect>();
		
		for (int i = 0, length = group_Boxs.Length; i < length; i++)
		{
			group_Boxs[i].thisParent = this;
			group_Boxs[i].originPosition = group_Boxs[i].transform.position;
			group_Boxs[i].originEulerAngles = group_Boxs[i].transform.eulerAngles;
			
			// Mass is chosen by exact object name, so a box whose name matches none of these keeps
			// the rigidbodyMass it already had.
			if (group_Boxs[i].gameObject.name == "Box1X1")
				group_Boxs[i].rigidbodyMass = 200;

			if (group_Boxs[i].gameObject.name == "Box1X2")
				group_Boxs[i].rigidbodyMass = 400;

			if (group_Boxs[i].gameObject.name == "Box2X2")
				group_Boxs[i].rigidbodyMass = 1600;
			
			
			if (group_Boxs[i].gameObject.name == "YT01" || group_Boxs[i].gameObject.name == "YT02" || group_Boxs[i].gameObject.name == "YT03")
				group_Boxs[i].rigidbodyMass = 300;
		}
	}
}
