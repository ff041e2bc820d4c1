/*
 * Shows a lock sprite on each child car button whose car is not yet bought. Button i is matched to
 * car ID i + 1, for at most GameData.MAX_CAR_COUNT buttons. Awake runs SetInfo once, and it can be
 * called again to refresh.
 */
using UnityEngine;
using WelveVo;

public class CarLockShow : MonoBehaviour 
{
	UIButton[] btnItems;

	void Awake()
	{
		btnItems = gameObject.GetComponentsInChildren<UIButton>();

		SetInfo();
	}

	public void SetInfo()
	{
		int length = btnItems.Length;
		for(int i = 0 ; i < length && i < GameData.MAX_CAR_COUNT ; i ++)
		{
			// Each button needs a child named "luck" holding the lock sprite.
			UISprite spri = btnItems[i].transform.FindChild("luck").GetComponent<UISprite>();
			if(null != spri)
			{
				UserCarStruct playerCar = Table_UserCar.QueryRow(i+1);
				// A purchaseState of 0 shows the lock as "Guide_Lock02" at its native pixel size;
				// bought cars hide it.
				if(playerCar.purchaseState == 0)
				{
					NGUITools.SetActive(spri.gameObject,true);
					spri.spriteName = "Guide_Lock02";
					spri.MakePixelPerfect();
				}
				else
				{
					NGUITools.SetActive(spri.gameObject,false);
				}
			}
		}
	}

}
