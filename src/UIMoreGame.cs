/*
 * A button that opens the platform's more-games view. The sgin sprite is shown only while
 * GameData's more-game state is true, and a click clears that state. The callback is static, so it
 * fires for clicks on any instance, and anyone who registers should unregister.
 */
using System;
using UnityEngine;
public class UIMoreGame : MonoBehaviour
{
	public UISprite sgin;

	private static System.Action OnMoreGameClick;

	private void OnClick()
	{
		Platform.ShowMoreGames();
		GameData.SetMoreGameState(false);
		// The null check is needed because invoking a static event with no subscribers would
		// throw.
		if (UIMoreGame.OnMoreGameClick != null)
		{
			UIMoreGame.OnMoreGameClick();
		}
		this.SetInfo();
	}

	private void OnEnable()
	{
		this.SetInfo();
	}

	private void SetInfo()
	{
		if (null != this.sgin)
		{
			NGUITools.SetActive(this.sgin.gameObject, GameData.GetMoreGameState());
		}
	}

	public static void RegisterOnMoreGameClickAction(System.Action action)
	{
		UIMoreGame.OnMoreGameClick += action;
	}

	public static void UnRegisterOnMoreGameClickAction(System.Action action)
	{
		UIMoreGame.OnMoreGameClick -= action;
	}
}
