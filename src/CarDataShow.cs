/*
 * Fills a car detail panel for one player car. SetInfo looks up the car's row and turns its power,
 * control and brake grades into widths for three bars. It then switches between a purchase view
 * and an upgrade view based on the car's purchase state. The purchase view shows the money price
 * and the car points collected; the upgrade view shows the car point count. Nothing changes when
 * the row lookup returns null.
 */
using UnityEngine;
using WelveVo;

public class CarDataShow : MonoBehaviour 
{
	public UISpriteDynamic  sprPowerProgress		;//力度标准
	public UISpriteDynamic  sprControlProgress		;//操控标准
	public UISpriteDynamic  sprBrakeProgress		;//刹车标准
	public UILabel        	labPurchaseGoldNum		;//购买车需花费的金币数
    public UILabel          labPurchaseCarPointNum	;//购买车需花费的车点数
    public UILabel          labCarPointNum			;//升级车需花费的车点数
    public UISprite         spr_MoneyType			;//货币类型
    public GameObject       purchaseGold			;//购买车Gameobj
    public GameObject       purchaseCarPoint		;//购买车Gameobj
    public GameObject       upgrade					;//升级车Gameobj
    public GameObject       carPoint				;//升级车Gameobj
    
    /// <summary>
    /// Full bar width in pixels: a display value of 1.0 gives this width, and 0.5 gives half of it.
    /// </summary>
    public float MaxSpriteLength	= 100F;//和panel长度一样..
    
	#region powerbase、controlbase、brakebase
	/// <summary>
	/// 力度因子随汽车等级成长值
	/// </summary>
	public static int[] powerBaseShowRate 		= 
	{42, //1号车
	28,
	35,
	37,
	36,
	53,
	48,
	64};//8号车

	/// <summary>
	/// 操控因子随汽车等级成长值
	/// </summary>
	public static int[] controlBaseShowRate		= 
	{28,
	33,
	30,
	48,
	49,
	37,
	52,
	44};

	/// <summary>
	/// 刹车因子随汽车等级成长值
	/// </summary>
	public static int[] brakeBaseShowRate		= 
	{20,
	35,
	42,
	42,
	54,
	36,
	43,
	47};
	#endregion
		
	/// <summary>
	/// 设置玩家选择车的信息
	/// </summary>
	public void SetInfo(int playerCarID)
	{
		UserCarStruct playerCar = Table_UserCar.QueryRow(playerCarID);
		if(playerCar != null)
		{		
			// 仅用于汽车展示类面板,不用做数据判别，多余两位小数的数据可放大进行计算，但展示类需要设置为不超过两位小数
			// 若不符合标注，则无法达到预期的显示效果。
			
			// 仅用于展示类继续的数字，和游戏逻辑无供任何关系
			float baseValue = powerBaseShowRate[playerCar.carID - 1];
			// Grade 0 gives base/100, and each grade adds a tenth of the gap up to 100, so grade
			// 10 reaches 1.0. Example for car 1 with powerGrade 5: (42 + 5 * 58 * 0.1) * 0.01 =
			// 0.71, so the width is (int)(0.71 * 100) = 71. The rate arrays are indexed by carID -
			// 1, so carID must be 1 to 8.
			float power = (baseValue + playerCar.powerGrade * (100 - baseValue) * 0.1f) * 0.01f;
			sprPowerProgress.SetWidth((int)(power * MaxSpriteLength));
			
			// Control and brake bars use the same formula as power, each with its own per-car base
			// from the matching array.
			baseValue = controlBaseShowRate[playerCar.carID - 1];
			float control = (baseValue + playerCar.controlGrade * (100 - baseValue) * 0.1f) * 0.01f;
			sprControlProgress.SetWidth((int)(control * MaxSpriteLength));
			
			baseValue = brakeBaseShowRate[playerCar.carID - 1];
			float brake = (baseValue + playerCar.brakeGrade * (100 - baseValue) * 0.1f) * 0.01f;
			sprBrakeProgress.SetWidth((int)(brake * MaxSpriteLength));
			
			
			// A purchaseState of 0 means the car is not bought yet, so the purchase widgets are
			// shown and the upgrade widgets are hidden.
			if(playerCar.purchaseState == 0)
			{
				NGUITools.SetActive(purchaseGold, true);
				NGUITools.SetActive(purchaseCarPoint, true);
				NGUITools.SetActive(upgrade, false);
				NGUITools.SetActive(carPoint, false);
				
                // The price's money type picks the icon: Gold shows "Money_dollar", and any other
                // type shows "Money_diamond".
                spr_MoneyType.spriteName = (Table_Car.PurchasePriceMoneyType(playerCar.carID) == MoneyType.Gold) ? "Money_dollar" : "Money_diamond";
				labPurchaseGoldNum.text = "" + Table_Car.PurchasePriceMoneyNum(playerCar.carID);
				
				// 判断是否全部解锁
				bool allIsOpen = false;
				// GetCarTypePoints returns the points held and sets allIsOpen; when it is set, the
				// label shows "Max" instead of held/required.
				int currentValue = PlayerPossessData.GetCarTypePoints(playerCar.carID,out allIsOpen);
				if(allIsOpen)
				{
					labPurchaseCarPointNum.text = "Max";
				}
				else
				{
					labPurchaseCarPointNum.text = currentValue + "/" + Table_Car.PurchasePriceCarPoint(playerCar.carID);
				}			
			}
			else
			{
				NGUITools.SetActive(purchaseGold, false);
				NGUITools.SetActive(purchaseCarPoint, false);
				NGUITools.SetActive(upgrade, true);
				NGUITools.SetActive(carPoint, true);

				// 判断是否全部解锁
				bool allIsOpen = false;
				int currentValue = PlayerPossessData.GetCarTypePoints(playerCar.carID,out allIsOpen);
				if(allIsOpen)
				{
					labCarPointNum.text = "Max";
				}
				else
				{
					// Owned cars show only the held count, as "X 12" for 12 points, without the
					// required amount.
					labCarPointNum.text = "X " + currentValue;
				}			
			}
		}
	}
}
