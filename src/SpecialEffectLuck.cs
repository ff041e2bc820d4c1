/*
 * Base option for the luck-draw wheel: empty virtual display hooks, and isAttendTurn returns false
 * by default.
 */
using UnityEngine;

public class SpecialEffectLuck : MonoBehaviour {
	public int optionIndexID;

	public virtual void InitInfo(){}
	
	public virtual void specialShow(){}
	
	public virtual void recoveryNormal(){}

	public virtual void checkedShow(){}

	public virtual void unableShow(){}
	
	public virtual bool isAttendTurn(){
		
		return false;
	}

}
