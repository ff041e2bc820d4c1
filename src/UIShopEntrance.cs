/*
 * Shows the player's money and opens the shop. The static Instance points at the most recently
 * awoken instance. Gold and diamond totals are written in Awake and again on every money change.
 * Each button sets UIShop.moneyType before asking UIControl to create the shop, so the shop opens
 * on that tab.
 */
using System;
using UnityEngine;

public class UIShopEntrance : MonoBehaviour
{
	public UIButton btnGold;

	public UIButton btnDiamond;

	public GameObject goldNum;

	public GameObject diamondNum;

	private UISprite[] sprGoldNums;

	private UISprite[] sprDiamondNums;

	public UILabel goldNumLable;

	public UILabel diamondNumLable;

	public static UIShopEntrance Instance;

	private UIControl m_uiControl;

	private void Awake()
	{
		Instance = this;
		m_uiControl = gameObject.GetComponentInParent<UIControl>();
		UIEventListener.Get(btnGold.gameObject).onClick += OnClickGold;
		UIEventListener.Get(btnDiamond.gameObject).onClick += OnClickDiamond;
		setPanelInfo();
		// The labels are filled once before subscribing, so they are correct even before any money
		// change happens.
		PlayerPossessData.RegisterOnMoneyChangeListener(setPanelInfo);
	}

	private void OnDestroy()
	{
		PlayerPossessData.UnRegisterOnMoneyChangeListener(setPanelInfo);
	}

	private void OnClickGold(GameObject button)
	{
		UIShop.moneyType = MoneyType.Gold;
		if (null != m_uiControl)
		{
			m_uiControl.createShop();
		}
	}

	private void OnClickDiamond(GameObject button)
	{
		UIShop.moneyType = MoneyType.Diamond;
		if (null != m_uiControl)
		{
			m_uiControl.createShop();
		}
	}

	public void setPanelInfo()
	{
		goldNumLable.text = PlayerPossessData.GetMoneyNum(MoneyType.Gold).ToString();
		diamondNumLable.text = PlayerPossessData.GetMoneyNum(MoneyType.Diamond).ToString();
	}

	/// <summary>
	/// Writes the digits as sprites, least significant first from index 0, e.g. 305 gives Num_5,
	/// Num_0, Num_3 and clears the rest. A value of 0 writes no digits, so index 0 is set to Num_0.
	/// The array must hold at least as many entries as the value has digits.
	/// </summary>
	private void setNumText(UISprite[] sprNums, int value)
	{
		int digitCount = 0;
		string spriteName = string.Empty;
		while (value != 0)
		{
			spriteName = "Num_" + value % 10;
			value /= 10;
			sprNums[digitCount++].spriteName = spriteName;
		}
		for (int i = digitCount; i < sprNums.Length; i++)
		{
			sprNums[i].spriteName = string.Empty;
			if (i == 0)
			{
				sprNums[0].spriteName = "Num_0";
			}
		}
	}
}
