/*
 * Tweens local position and scale from the from values to the to values over durationTime seconds
 * once startPop runs. stopPop and finishPop snap both to the end values. finishPop calls
 * OnFinishPop with this object and then clears it, so each handler fires once.
 */
using UnityEngine;
using System.Collections;

public class SpecialEffectPop : MonoBehaviour {
	
	public delegate void VoidDelegateGame(GameObject gameObject);
	
	public VoidDelegateGame OnFinishPop = null;

	public VoidDelegateGame OnStartPop = null;
	
	public Vector3 fromPosition;
	
	public Vector3 toPosition;
	
	public Vector3 fromScale;
	
	public Vector3 toScale;

    public float durationTime=1;

	private float time = 0;
	
	private bool isStopPop = false;

	// Use this for initialization
	void Start () {

        this.transform.localPosition = fromPosition;

        this.transform.localScale = fromScale;
	}
	
	IEnumerator Pop(){
		
		while(!isStopPop && time<=1.0f){
			
			time += Time.deltaTime*(1/durationTime);
			
			this.transform.localPosition = Vector3.Lerp(fromPosition,toPosition,time);
			
			this.transform.localScale = Vector3.Lerp(fromScale,toScale,time);
			
			yield return new WaitForSeconds(0);
		}

		finishPop();

		yield break;
	}
	
	/// <summary>
	/// After a pop has finished or been stopped, this skips the tween and calls finishPop at once,
	/// so the new handler fires immediately.
	/// </summary>
	public void startPop(VoidDelegateGame _finishPop = null){
		
		OnFinishPop += _finishPop;

		if (!isStopPop) {

			if(OnStartPop != null)
			    OnStartPop(null);

			StartCoroutine(Pop());
		}
        else
        {
            finishPop();
		}
	}
	
	/// <summary>
	/// The running Pop loop sees the flag on its next pass and still calls finishPop.
	/// </summary>
	public void stopPop(){
		
		if(!isStopPop){
			
			isStopPop = true;

			this.transform.localPosition = toPosition;

			this.transform.localScale = toScale;
		}	
	}
	
	public bool IsStop(){
		
		return isStopPop;
	}
	
	public void finishPop(){

		isStopPop = true;

		this.transform.localPosition = toPosition;

		this.transform.localScale = toScale;

		if(OnFinishPop != null)
		{
			OnFinishPop(this.gameObject);
			OnFinishPop = null;
		}
	}
}
