/*
 * Links the minimap to the player's car. Awake finds the scene's rectangle and circle minimap
 * components and the parent UIPlay. InitInfo points whichever minimaps exist at the car's
 * transform with this offset, and a tap pauses the game and opens the full map.
 */
using UnityEngine;

public class UIPlaySmallMap : MonoBehaviour
{
	public UIButton btnListener;

	public Vector2 offsetPosition = Vector2.zero;

	private MiniMapRect m_miniMapRect;

	private MiniMapCircle m_miniMapCircle;

	private UIPlay m_uiPlay;

	private void Awake()
	{
		m_miniMapRect = Object.FindObjectOfType<MiniMapRect>();
		m_miniMapCircle = Object.FindObjectOfType<MiniMapCircle>();
		m_uiPlay = gameObject.GetComponentInParent<UIPlay>();
		// Assigning with "=" replaces any onClick handler already on the listener, instead of
		// adding to it.
		UIEventListener.Get(btnListener.gameObject).onClick = OnClick;
	}

	public void InitInfo(CarControl carControl)
	{
		if (m_miniMapCircle)
		{
			m_miniMapCircle.target = carControl.transform;
			m_miniMapCircle.offsetPosition = offsetPosition;
		}
		if (m_miniMapRect)
		{
			m_miniMapRect.target = carControl.transform;
			m_miniMapRect.offsetPosition = offsetPosition;
		}
	}

	private void OnClick(GameObject button)
	{
		Singleton<GameControl>.Instance.setPause();
		m_uiPlay.m_uiControl.createMap();
	}
}
