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
		this.m_uiControl = base.gameObject.GetComponentInParent<UIControl>();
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
		Singleton<GameControl>.Instance.setResume();
		SpecialEffectControl.SetActive(base.gameObject, false, false);
	}

	private void SetPosition()
	{
		Vector3 zero = Vector3.zero;
		Vector3 up = Vector3.up;
		if (Singleton<GameControl>.Instance.currentCarControl && Singleton<GameControl>.Instance.currentCarControl.gameObject.activeSelf)
		{
			zero = Singleton<GameControl>.Instance.currentCarControl.transform.position;
			up = Singleton<GameControl>.Instance.currentCarControl.transform.eulerAngles;
		}
		if (Singleton<GameControl>.Instance.smallGameCar && Singleton<GameControl>.Instance.smallGameCar.gameObject.activeSelf)
		{
			zero = Singleton<GameControl>.Instance.smallGameCar.transform.position;
			up = Singleton<GameControl>.Instance.smallGameCar.transform.eulerAngles;
		}
		zero.y = 0f;
		zero.x -= this.offsetPosition.x;
		zero.z -= this.offsetPosition.y;
		zero *= this.MapSize / this.mapLength;
		this.playerPoint.localPosition = new Vector3(zero.x, zero.z, 0f);
		this.playerPoint.localEulerAngles = new Vector3(0f, 0f, -up.y);
	}

	public override void HelpShowFront()
	{
		this.SetPosition();
	}

	public override void HelpHideFront()
	{
	}
}
