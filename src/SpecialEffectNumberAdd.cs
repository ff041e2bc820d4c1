/*
 * Counts a UILabel up from 0 to the value given to setText, shown as "+ n", over durationTime
 * seconds, refreshing the text about every 0.1 s.
 */
using UnityEngine;
using System.Collections;

public class SpecialEffectNumberAdd : MonoBehaviour {
	
	public float durationTime = 0.5f;
	
	private UILabel lab_Number;
	
	private int showNumber = 0;
	
	// Use this for initialization
	void Start () {

        lab_Number = this.gameObject.GetComponent<UILabel>();
	}
	
	public void setText(int _showNumber = 0)
	{
		showNumber = _showNumber;
		
		StartCoroutine(NumberAdd());
	}
	
	IEnumerator NumberAdd(){
		
		float time = 0;
		
		float intervalTime = 0;
		
		do{
			
			time += Time.deltaTime * (1/durationTime);
			
			intervalTime += Time.deltaTime;
			
			if(intervalTime > 0.1f){
				
				lab_Number.text = "+ " + (int)Mathf.Lerp(0,showNumber,time);
				
				intervalTime = 0;
			}
			
			yield return new WaitForSeconds(0);
			
		}while(time <= 1.0f);


        // Mathf.Lerp clamps, but refreshes are throttled, so the exact target is written once the
        // loop ends.
        lab_Number.text = "+ " + (showNumber);
	}
}
