/*
 * Runs a lottery-style highlight around the SpecialEffectLuck components under this object. Call
 * setEndOptionIndex first, then startLuckDraw, which gathers the options taking part and starts a
 * coroutine that moves the highlight one option per step. Each step restores the previous option,
 * highlights the current one and fires OnDrawTurn. After a random number of laps, the step that
 * lands on the end option calls finishLuckDraw, which ends the loop and shows that option as
 * checked.
 */
using UnityEngine;
using System.Collections;
using System;

public class SpecialEffectLuckDrawTurn : MonoBehaviour {
	
	public enum DirectionTurnType{
		Clockwise = 1,             //顺时针
		AntiClockwise = 2,         //逆时针
	}

	public Action OnDrawTurn;

	private int startOptionIndex = -1;

	private int endOptionIndex = -1;

    private int lastIndex = -1;

    private int currentIndex = -1;

    private int turnCircleSum=0;

	private bool isTurning = false;
	
	private SpecialEffectLuck[] m_specialEffectLuck;
	
	private int length;
	
	public float intervalTime = 0.05f;

	public DirectionTurnType directionTurn = DirectionTurnType.Clockwise;

    public int minTurnCircleNum = 2;

    public int maxTurnCircleNum = 5;

    private int currentTurnCircleNum = 1;

    private int curretnTrunCount = 0;

	private int[] arrayRandom;
	
	private int realLength = 0;

	void Awake () {
		
		m_specialEffectLuck = this.gameObject.GetComponentsInChildren<SpecialEffectLuck> ();
		
		length =  m_specialEffectLuck.Length;

		arrayRandom = new int[length];

		for(int index=0;index<length;index++){

			// Each option's optionIndexID is its position in the child order, the same number that
			// setEndOptionIndex takes.
			m_specialEffectLuck[index].optionIndexID = index;

			m_specialEffectLuck[index].InitInfo();
		}
	}

	IEnumerator EffectLuckDrawTurn(){

		float time = 0;

        int count = 1;

		while(isTurning){
			
            time += Time.deltaTime;
			// The wait is intervalTime*(1-0.8*sin(pi*count/curretnTrunCount)). With intervalTime
			// 0.05 it starts near 0.05 s, drops to 0.01 s halfway through, and grows past 0.05 s
			// once count exceeds curretnTrunCount.
			if(time>(intervalTime-0.8f*intervalTime*Mathf.Sin((float)count/curretnTrunCount*Mathf.PI)) ){
				
                m_specialEffectLuck[arrayRandom[lastIndex]].recoveryNormal();

                m_specialEffectLuck[arrayRandom[currentIndex]].specialShow();

				lastIndex = currentIndex;

                findCurrentIndex();

				// lastIndex now holds the option just highlighted, so the draw stops on the end
				// option only after the required laps.
				if(turnCircleSum >= currentTurnCircleNum && arrayRandom[lastIndex] == endOptionIndex){

                    finishLuckDraw();
				}

                count++;

                
				
				time=0;

				if(OnDrawTurn != null )OnDrawTurn();
			} 
			

			yield return new WaitForSeconds (0);
		}
		
		yield break;
	}
	
    private void findCurrentIndex()
    {
		if (directionTurn == DirectionTurnType.Clockwise) {

            currentIndex++;

            if (currentIndex >= realLength)
            {
                currentIndex = 0;
                turnCircleSum++;
            }
		}else{

            currentIndex--;

            if (currentIndex < 0)
            {
                currentIndex = realLength-1;
                turnCircleSum++;
            }

		}
    }

    public void startLuckDraw()
    {
        if (endOptionIndex < 0 || endOptionIndex >= length)return;

        currentTurnCircleNum = UnityEngine.Random.Range(minTurnCircleNum,maxTurnCircleNum+1);

        realLength = 0;

        for (int i = 0; i < length;i++ )
        {
            if (i == endOptionIndex || m_specialEffectLuck[i].isAttendTurn())
            {
                // arrayRandom packs the IDs of the options taking part and always includes the end
                // option, so realLength is at least 1.
                arrayRandom[realLength++] = i;
            }
        }

        
        // This is a position in arrayRandom, not an option ID.
        startOptionIndex = UnityEngine.Random.Range(0,realLength);

        // This is the total step estimate used by the speed curve. It falls back to 1 when the lap
        // count is 0, which avoids a division by zero.
        curretnTrunCount = (realLength*currentTurnCircleNum)>0?(realLength*currentTurnCircleNum):1;

		isTurning = true;

		currentIndex = startOptionIndex;

        lastIndex = currentIndex;

        turnCircleSum = 0;

		StartCoroutine("EffectLuckDrawTurn");
    }

	public void finishLuckDraw(){
		
		isTurning = false;
		
		m_specialEffectLuck [endOptionIndex].checkedShow ();
	}

	public void setEndOptionIndex(int endIndex = -1)
	{
		if (endIndex < 0 || endIndex >= length)return;

		endOptionIndex = endIndex;
	}

	public void Refresh()
	{
		for(int index =0 ;index < length;index++)
		{
			if(!m_specialEffectLuck[index].isAttendTurn())
			{
				m_specialEffectLuck[index].unableShow();
				continue;
			}
			
			m_specialEffectLuck[index].recoveryNormal();
		}
	}

}
