/*
 * Drives one row of the achievement list UI. Whoever builds the list fills it through
 * setDataAchievement, setAchievementState and setCompleteStatus, then calls
 * setAchevementSingleInfo, which picks frame, button and reward sprites from the state and gift
 * type and writes the description, progress and reward texts. Clicking the reward button in the
 * Unreceived state claims the reward through AchievementManage, switches to Received, redraws the
 * row and shows the reward effect when a UIEffect singleton exists.
 */
using UnityEngine;

public class AchievementSingle : MonoBehaviour {
	
	public UIButton btnReward;
	public UISprite spr_infoFloor;
	public UISprite spr_statusFloor;
	public UILabel lab_achevementInfo;
	public UILabel lab_status;
	public UILabel lab_RrewardInfo;
	public UISprite spr_rewardSign;

	public AchievementStruct dataAchievement;
	/// <summary>
	/// Defaults to HangInTheAir, the not-yet-complete state, until the list owner sets it.
	/// </summary>
	public AchievementState achevementState = AchievementState.HangInTheAir;
	public int completeStatus;

	public UIDragScrollView m_uiDragScrollView;
	public UIDragScrollView m_buttonUIDragScrollView;

	/// <summary>
	/// Channels are given as 0–255 and divided by 255, so 112 becomes about 0.44, the grey used for
	/// every label once the reward is received.
	/// </summary>
	private static Color receivedColor = new Color(112f, 112f, 112f, 255f) / 255f;
	
	/// <summary>
	/// These three arrays are indexed by the AchievementState integer minus one, so a state value
	/// of 1 picks the first name; each needs one entry per state.
	/// </summary>
	private static string[] strFloorSpriteNames = new string[] {"5_lvkuang_32x68", "5_huikuang_32x68", "5_lankuang_32x68"};
	private static string[] strFloorSpriteNames1 = new string[] {"5_lvniu_40x52", "5_huiniu_40x52", "5_lanniu_40x52"};
	private static string[] strRewardSpriteNames = new string[] { "3_anniu2_32x52", "3_anniu1_32x52", "1_anniu3 _32x44" };
	/// <summary>
	/// The reward icon arrays are indexed by money type, car type or technology point type minus
	/// one, so car type 1 shows Achiev_car01.
	/// </summary>
	public static string[] strMoneySpriteNames = new string[] { "Money_dollar", "Money_diamond" };
	public static string[] strCarPointsSpriteNames = new string[] { "Achiev_car01", "Achiev_car02", "Achiev_car03", "Achiev_car04", "Achiev_car05", "Achiev_car06", "Achiev_car07", "Achiev_car08" };
	public static string[] strTechnologyPointsSpriteNames = new string[] { "Achiev_Power", "Achiev_Control", "Achiev_Brake" };
	
	private void Awake() {
		// Subscribed once here; clicks are handled by OnClickReward.
		UIEventListener.Get(btnReward.gameObject).onClick += OnClickReward;
	}
	
	private void OnClickReward( GameObject button) {
		// Only a row in the Unreceived state pays out, so a second click after switching to
		// Received does nothing.
		if (achevementState == AchievementState.Unreceived) {
			AchievementManage.GetAchievementReward(dataAchievement.achievementID);
			achevementState = AchievementState.Received;
			setAchevementSingleInfo();
			if (null!=Singleton<UIEffect>.Instance)
			{
				Singleton<UIEffect>.Instance.uiEffectGetShow.SetInfoOfAchievement(dataAchievement);
				Singleton<UIEffect>.Instance.createEffectGetShow();
			}
		}
	}

	/// <summary>
	/// Integer progress divided by a float target gives a fraction, e.g. 30 of 120 yields 0.25; it
	/// is not capped, so passing the target gives more than 1.
	/// </summary>
	public float GetStatusRatio() 
	{
		return completeStatus / dataAchievement.targetValue;
	}

	/// <summary>
	/// Points the drag scripts of both the row and its button at the list's scroll view, so
	/// dragging on either one scrolls the list.
	/// </summary>
	public void setUIDragScrollView(UIScrollView uiScrollView)
	{
		m_uiDragScrollView.scrollView = uiScrollView;
		m_buttonUIDragScrollView.scrollView = uiScrollView;
	}

	public void setDataAchievement(AchievementStruct _dataAchievement) {
		// A null argument leaves the previous data in place.
		if (_dataAchievement != null)
		{
			dataAchievement = _dataAchievement;
		}
	}

	public void setAchievementState(AchievementState _achevementState) {
		achevementState = _achevementState;
	}

	public void setCompleteStatus(int _completeStatus) {
		completeStatus = _completeStatus;
	}

	/// <summary>
	/// Sets the achevement single info.
	/// </summary>
	public void setAchevementSingleInfo() {
		// Without data nothing is redrawn.
		if (dataAchievement == null)
		{
			return;
		}
		string tempInfo = string.Empty;
		// Set sprite
		spr_infoFloor.spriteName = strFloorSpriteNames[(int)achevementState - 1];
		spr_statusFloor.spriteName = strFloorSpriteNames1[(int)achevementState - 1];
		btnReward.normalSprite = strRewardSpriteNames[(int)achevementState - 1];
		if (achevementState == AchievementState.Unreceived) {
			// The pressed tint is darker grey (180 becomes about 0.71) only while the reward can
			// be claimed; other states press to white.
			btnReward.pressed = new Color(180f, 180f, 180f, 255f) / 255f;
		} else {
			btnReward.pressed = Color.white;
		}
		//成就信息
		tempInfo = dataAchievement.describeInfo;
		lab_achevementInfo.text = tempInfo;
		//状态
		if (dataAchievement.achievementType == AchievementType.Detect)
		{
			if (achevementState == AchievementState.HangInTheAir)
			{
				tempInfo = "0/1";
			} else {
				tempInfo = "1/1";
			}
		} else {
			if (achevementState == AchievementState.HangInTheAir)
			{
				tempInfo = PublicTools.FloatToString(completeStatus)  +  "/"  +  PublicTools.FloatToString(dataAchievement.targetValue);
			} else {
				tempInfo = PublicTools.FloatToString(dataAchievement.targetValue) +  "/"  + PublicTools.FloatToString(dataAchievement.targetValue);
			}
		}
		lab_status.text = tempInfo;
		//奖励
		switch (dataAchievement.giftType)
		{
		case GiftType.Money:
				tempInfo = "X " + PublicTools.FloatToString(dataAchievement.moneyNum);
			break;
		case GiftType.CarPoint:
				tempInfo = "X " + PublicTools.FloatToString(dataAchievement.carTypePoints);
			break;
		case GiftType.TechnologyPoint:
				tempInfo = "X " + PublicTools.FloatToString(dataAchievement.technologyPoints);
			break;
		default:
			break;
		}
		lab_RrewardInfo.text = tempInfo;
		if (achevementState == AchievementState.Received)
		{
			lab_achevementInfo.color = receivedColor;
			lab_status.color = receivedColor;
			lab_RrewardInfo.color = receivedColor;
		} else {
			lab_achevementInfo.color = Color.white;
			lab_status.color = Color.white;
			lab_RrewardInfo.color = Color.white;
		}
		// Picks the reward icon from the static name arrays by gift type; MakePixelPerfect then
		// resizes the sprite to its native size.
		switch (dataAchievement.giftType)
		{
		case GiftType.Money:
			tempInfo = strMoneySpriteNames[(int)dataAchievement.moneyType - 1];
			break;
		case GiftType.CarPoint:
			tempInfo = strCarPointsSpriteNames[dataAchievement.carType - 1];
			break;
		case GiftType.TechnologyPoint:
			tempInfo = strTechnologyPointsSpriteNames[(int)dataAchievement.technologyPointType - 1];
			break;
		default:
			break;
		}
		spr_rewardSign.spriteName = tempInfo;
		spr_rewardSign.MakePixelPerfect();
	}
	
}
