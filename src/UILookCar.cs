/*
 * Paint color viewer for the player's car. Picking a color applies it at once and records it, and
 * the last unlocked pick is remembered. Leaving by Back or Esc checks whether the recorded color
 * is unlocked. If it is, the view hides; if not, the unlock prompt opens, and its answer comes
 * back through OnClickColorUnlock.
 */
using UnityEngine;

public class UILookCar : UISpecialEffectUser
{
	private enum UILookCarButtonType
	{
		Back = 0
	}
	private UILookCarButtonType currentButtonType;

	public UIButton btnBack;
	public UIButton btnNext;
	public UIButton btnLast;
	
	private UIControl m_uiControl;
	private ScrollViewCarColor m_scrollViewCarColor;
	/// <summary>
	/// Last unlocked color the player picked, restored when an unlock is declined; 1 until such a
	/// pick is made.
	/// </summary>
	private int unlockPaintColorID = 1;

	void Awake ()
	{
		m_scrollViewCarColor = gameObject.GetComponentInChildren<ScrollViewCarColor>();
		m_uiControl = gameObject.GetComponentInParent<UIControl>();

		UIEventListener.Get(btnBack.gameObject).onClick += OnClickBack;
		UIEventListener.Get(btnLast.gameObject).onClick += OnClickLast;
		UIEventListener.Get(btnNext.gameObject).onClick += OnClickNext;
	}

	void OnEnable ()
	{
		m_uiControl.RegisterOnEscListener(OnClickEsc);
	}

	void OnDisable ()
	{
		m_uiControl.UnRegisterOnEscListener(OnClickEsc);
	}

	void OnClickEsc ()
	{
		OnClickBack (null);
	}

	void OnClickBack (GameObject button)
	{
		// Reads the color currently recorded for the player's car, which may be a locked color set
		// by OnClickColorSingle.
		if (WelveVo.Table_UserCarColor.GetCarColorUnlockState (GameData.GetPlayerCarID (),
			WelveVo.Table_UserCar.QueryRow (GameData.GetPlayerCarID ()).carPaintColorID)) {
			currentButtonType = UILookCarButtonType.Back;
			SpecialEffectControl.SetActive (this.gameObject, false);
		} else {
			m_uiControl.createColorUnlock ();
		}
	}

	void OnClickNext (GameObject button)
	{

	}

	void OnClickLast (GameObject button)
	{

	}

	public void OnClickColorSingle (int paintColorID)
	{
		if (WelveVo.Table_UserCarColor.GetCarColorUnlockState (GameData.GetPlayerCarID (), paintColorID)) {
			unlockPaintColorID = paintColorID;
			// The third argument is true only when GetCarColorUnlockState reports the pick as
			// unlocked.
			WelveVo.Table_UserCar.RecordPaintColorID (GameData.GetPlayerCarID (), paintColorID, true);
		} else {
			WelveVo.Table_UserCar.RecordPaintColorID (GameData.GetPlayerCarID (), paintColorID, false);
		}
		Singleton<CarColorSetting>.Instance.SetPaintColor ();
	}

	public void OnClickColorUnlock (bool isUnlock)
	{
		// true keeps the recorded color; false reverts to the last unlocked pick.
		if (isUnlock) {
			WelveVo.Table_UserCar.RecordPaintColorID (GameData.GetPlayerCarID (),
				WelveVo.Table_UserCar.QueryRow (GameData.GetPlayerCarID ()).carPaintColorID,
				true);
		} else {
			WelveVo.Table_UserCar.RecordPaintColorID (GameData.GetPlayerCarID (), unlockPaintColorID, true);
		}
		Singleton<CarColorSetting>.Instance.SetPaintColor ();
		SpecialEffectControl.SetActive (this.gameObject, false);
	}

	public override void HelpHideBack ()
	{
		// Only OnClickBack sets currentButtonType, so after hiding, this opens the car show view.
		switch (currentButtonType) {
		case UILookCarButtonType.Back:
			m_uiControl.createCarShow ();
			break;
		}
	}

	public override void HelpHideFront ()
	{
		switch (currentButtonType) {
		case UILookCarButtonType.Back:
			break;
		}
	}
}
