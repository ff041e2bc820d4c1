/*
 * Shows the car's speed and gear. Each LateUpdate reads the gear number and km/h from
 * CarGearDetect and shows them through string tables built once in Awake, so no text is formatted
 * per frame. A bar sprite's width is then set to a fraction of 187 that depends on the gear.
 */
using UnityEngine;

public class UIPlaySpeedShow : MonoBehaviour
{
	private static float[] upGearValue = new float[8] { 1f, 30f, 60f, 85f, 120f, 150f, 200f, 300f };

	private static float[] downGearValue = new float[8] { 1f, 25f, 50f, 75f, 90f, 130f, 170f, 250f };

	public UILabel lab_maxSpeed;

	public UILabel lab_gearNum;

	public UISprite spr_maxSpeed;

	public CarGearDetect m_carGearDetect;

	private int currentGearNum;

	private float speedKMP;

	private string[] strSpeed;

	private string[] strGear;

	private void Awake()
	{
		// There are 600 entries for 0 to 599 km/h, which the truncated (int)speedKMP indexes.
		strSpeed = new string[600];
		for (int i = 0; i < 600; i++)
		{
			strSpeed[i] = $"{i:0}";
		}
		strGear = new string[8];
		for (int j = 0; j < 8; j++)
		{
			// Index 0 holds "R" and index j holds j-1, so strGear[gear + 1] maps gear -1 to "R",
			// gear 0 to "0" and gear 1 to "1".
			strGear[j] = ((j != 0) ? (string.Empty + (j - 1)) : "R");
		}
	}

	private void LateUpdate()
	{
		if (null != m_carGearDetect)
		{
			currentGearNum = m_carGearDetect.currentGearNum;
			speedKMP = m_carGearDetect.speedKMP;
			lab_maxSpeed.text = strSpeed[(int)speedKMP];
			lab_gearNum.text = strGear[currentGearNum + 1];
			if (currentGearNum > 0)
			{
				// The fraction is progress from the lower gear's down value to the next gear's up
				// value, plus 0.35. For example, gear 2 at 40 km/h gives (40-25)/(85-25)+0.35 =
				// 0.6, which makes the width 112. Because of the upGearValue[gear+1] lookup, gears
				// can go up to 6.
				float speedBarFill = Mathf.Clamp01((speedKMP - downGearValue[currentGearNum - 1]) / (upGearValue[currentGearNum + 1] - downGearValue[currentGearNum - 1]) + 0.35f);
				spr_maxSpeed.width = (int)(speedBarFill * 187f);
			}
			else if (currentGearNum == -1)
			{
				// In reverse, for example, 30 km/h gives 30/60+0.1 = 0.6, which makes the width
				// 112.
				float speedBarFill = Mathf.Clamp01(speedKMP / 60f + 0.1f);
				spr_maxSpeed.width = (int)(speedBarFill * 187f);
			}
			else
			{
				// In gear 0, the bar is empty.
				spr_maxSpeed.width = 0;
			}
		}
	}
}
