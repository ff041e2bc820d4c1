/*
 * Shows a full-screen map with a marker for the player's vehicle and closes it on a screen tap or
 * Esc, resuming the game. When the map is shown, SetPosition scales the active car's world X/Z
 * position into map-local coordinates and turns the marker by the car's yaw. Awake must run before
 * OnEnable because the Esc registration uses the UIControl found in the parent hierarchy.
 */
using UnityEngine;
public class UIMap : UISpecialEffectUser
{
	public float MapSize = 400f;

	public float mapLength = 1600f;

	public Vector2 offsetPosition = Vector2.zero;

	public UIButton btnScreen;

	private UIControl m_uiControl;

	public Transform playerPoint;

	private void Awake()
	{
		this.m_uiControl = gameObject.GetComponentInParent<UIControl>();
		UIEventListener.Get(this.btnScreen.gameObject).onClick += this.OnClickScreen;
	}

	private void OnEnable()
	{
		this.m_uiControl.RegisterOnEscListener(this.OnClickEsc);
	}

	private void OnDisable()
	{
		this.m_uiControl.UnRegisterOnEscListener(this.OnClickEsc);
	}

	private void OnClickEsc()
	{
		this.OnClickScreen(null);
	}

	private void OnClickScreen(GameObject button)
	{
		// Resumes the game before starting the hide effect, so play continues while the map fades
		// out.
		Singleton<GameControl>.Instance.setResume();
		SpecialEffectControl.SetActive(gameObject, false, false);
	}

	/// <summary>
	/// Picks currentCarControl, then overrides it with smallGameCar if that one is also active, so
	/// the small-game car wins when both are active. Example with MapSize 400 and mapLength 1600
	/// (scale 0.25), offset (100,100) and a car at world (900,y,500): the offset gives (800,400),
	/// scaling gives (200,100), and the marker sits at local (200,100). A yaw of 90 becomes a Z
	/// rotation of -90, because map Z rotation turns the other way from world Y.
	/// </summary>
	private void SetPosition()
	{
		Vector3 position = Vector3.zero;
		Vector3 eulerAngles = Vector3.up;
		if (Singleton<GameControl>.Instance.currentCarControl && Singleton<GameControl>.Instance.currentCarControl.gameObject.activeSelf)
		{
			position = Singleton<GameControl>.Instance.currentCarControl.transform.position;
			eulerAngles = Singleton<GameControl>.Instance.currentCarControl.transform.eulerAngles;
		}
		if (Singleton<GameControl>.Instance.smallGameCar && Singleton<GameControl>.Instance.smallGameCar.gameObject.activeSelf)
		{
			position = Singleton<GameControl>.Instance.smallGameCar.transform.position;
			eulerAngles = Singleton<GameControl>.Instance.smallGameCar.transform.eulerAngles;
		}
		position.y = 0f;
		position.x -= this.offsetPosition.x;
		position.z -= this.offsetPosition.y;
		position *= this.MapSize / this.mapLength;
		this.playerPoint.localPosition = new Vector3(position.x, position.z, 0f);
		this.playerPoint.localEulerAngles = new Vector3(0f, 0f, -eulerAngles.y);
	}

	public override void HelpShowFront()
	{
		this.SetPosition();
	}

	public override void HelpHideFront()
	{
	}
}
