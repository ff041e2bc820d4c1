/*
 * Waits one frame and then loads the scene named "City".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UITutorial_EnterGame : UITutorial
{
	private void Start()
	{
		base.StartCoroutine(this.EnterGame());
	}

	private IEnumerator EnterGame()
	{
		// Yields once, so the switch to the new scene does not happen inside Start.
		yield return new WaitForEndOfFrame[0];
		Application.LoadLevel("City");
		yield break;
	}
}
