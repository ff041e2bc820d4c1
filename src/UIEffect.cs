/*
 * Holds references to the screen-overlay effect objects in this scene-wide singleton. Each create
 * method activates one of them through SpecialEffectControl. The water and achievement effects
 * first check activeSelf, so calling them again while already visible does not restart their show.
 */
using UnityEngine;

public class UIEffect : Singleton<UIEffect>
{
    public GameObject uiEffectWhite;//UIEffectWhite
    public GameObject uiEffectBlack;//UIEffectBlack
    public GameObject uiEffectMoneyShow;//UIEffectMoneyShow
    public UIEffectGetShow uiEffectGetShow;//UIEffectGetShow
    public UIEffectWater uiEffectWater;//UIEffectWater
    public UIEffectAchievement uiEffectAchievement;//UIEffectAchievement
    public UIEffectTip uiEffectTip;//UIEffectTip

    //白色特效
    public void createEffectWhite()
    {
        SpecialEffectControl.SetActive(uiEffectWhite,true);
    }

    //黑色特效
    public void createEffectBlack()
    {
        SpecialEffectControl.SetActive(uiEffectBlack, true);
    }
 	
 	//显示金钱数值
    public void createEffectMoneyShow()
    {
        SpecialEffectControl.SetActive(uiEffectMoneyShow, true);
    }

    public void createEffectGetShow()
    {
        SpecialEffectControl.SetActive(uiEffectGetShow.gameObject, true);
    }

    public void createEffectWater()
    {
        // The water effect is activated only if hidden, but startUpEffect runs on every call, so
        // drops return to the pool and are scattered again even while the effect is visible.
        if (!uiEffectWater.gameObject.activeSelf)
        {
            SpecialEffectControl.SetActive(uiEffectWater.gameObject, true);
        }
        uiEffectWater.startUpEffect();
    }  

    //播放成就提示特效
    public void createEffectAchievement()
    {
        // An achievement effect that is already running keeps going; new IDs reach it through
        // UIEffectAchievement.setShowAchievement's queue instead.
        if (!uiEffectAchievement.gameObject.activeSelf)
        {
            SpecialEffectControl.SetActive(uiEffectAchievement.gameObject, true);
        }
    }

}
