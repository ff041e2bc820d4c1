/*
 * Acts as a small game's entrance trigger, and only in amusement-park levels. When the player car
 * enters, it makes the parent SmallGameIndivid the current game and shows that game's info in the
 * play UI. When the car leaves, it hides the info again.
 */
using UnityEngine;

public class SmallGameEntrance : MonoBehaviour
{

    private SmallGameIndivid smallGameIndivid;

    void Awake()
    {
        // Found once, so the entrance must sit under a SmallGameIndivid.
        smallGameIndivid = this.gameObject.GetComponentInParent<SmallGameIndivid>();
    }

    void OnTriggerEnter(Collider collider)
    {
        if (GameLevelType.AmusementPark != GlobalData.GetGameLevelType())      //小游戏安装条件：关卡类型是游乐园
            return;
        // Colliders on any other layer are ignored.
        if (LayerMask.NameToLayer("PlayerCar") == collider.gameObject.layer)
        {
            SmallGameControl.SetCurrentSmallGameIndivid(smallGameIndivid);
            Singleton<UIPlay>.Instance.setSmallGameInfo(smallGameIndivid.smallGameInfoStruct, true);
        }
    }
    void OnTriggerExit(Collider collider)
    {
        if (GameLevelType.AmusementPark != GlobalData.GetGameLevelType())      //小游戏安装条件：关卡类型是游乐园
            return;
        if (LayerMask.NameToLayer("PlayerCar") == collider.gameObject.layer)
        {
            Singleton<UIPlay>.Instance.setSmallGameInfo(smallGameIndivid.smallGameInfoStruct, false);
        }
    }

    //激活当前入口碰撞体组件
    public void setActiveEntrance(bool state)
    {
        this.gameObject.SetActive(state);
    }
}
