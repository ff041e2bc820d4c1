/*
 * Turns the car's front and tail lights on and off and records each state in a public field. Tail
 * lights switch the "_LightSwitch" int on a material and a child object; front lights switch only
 * a child object. Enabling the component turns both off.
 */
using UnityEngine;

public class CarLights : MonoBehaviour 
{
	public enum CarLightState
	{
		/// <summary>
		/// OFF is 1 and ON is 2, so the default value 0 matches neither named state.
		/// </summary>
		OFF = 1,
		ON,
	}

	public Material							mat_CarTailLights			;
	public Transform						carForwardLights			;
	public Transform						carTailLights				;
	public CarLightState                   	tailLightsState             = CarLightState.OFF; 
	public CarLightState                   	forwardLightsState          = CarLightState.OFF; 

	private void OnEnable()
	{
		CloseCarTailLights();
		CloseCarForwardLights();
	}

	public void OpenCarTailLights()
	{
		tailLightsState = CarLightState.ON;
		// The tail light material and object are each optional, and either may be left unassigned.
		if(mat_CarTailLights)
		{
			mat_CarTailLights.SetInt("_LightSwitch", 1);
		}

		if(null != carTailLights && !carTailLights.gameObject.activeSelf)
		{
			carTailLights.gameObject.SetActive(true);
		}
	}
	
	public void CloseCarTailLights()
	{
		tailLightsState = CarLightState.OFF;
		if(mat_CarTailLights)
		{
			mat_CarTailLights.SetInt("_LightSwitch", 0);
		}

		if(null != carTailLights && carTailLights.gameObject.activeSelf)
		{
			carTailLights.gameObject.SetActive(false);
		}
	}

	public void OpenCarForwardLights()
	{
		forwardLightsState = CarLightState.ON;
		// Unlike the tail lights, carForwardLights is used without a null check, so it must be
		// assigned before OnEnable runs.
		if(!carForwardLights.gameObject.activeSelf)
		{
			carForwardLights.gameObject.SetActive(true);
		}
	}
	
	public void CloseCarForwardLights()
	{
		forwardLightsState = CarLightState.OFF;
		if(carForwardLights.gameObject.activeSelf)
		{
			carForwardLights.gameObject.SetActive(false);
		}
	}
}
