/*
 * Runs a countdown each time the panel is enabled. In Trial games that have a camera path, it
 * first waits for the route preview camera to finish. It then starts the small game, shows the
 * play UI in small-game mode and hides itself.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 小游戏开始界面: (试车先看一遍路线) 倒计时, 然后小游戏开始, 显示游戏界面.
/// </summary>
public class UISmallGameStart : UISpecialEffectUser
{
    public UILabel labCountDown;
    public float countDownTime = 3f;

    void OnEnable()
    {
        labCountDown.text = string.Empty;
        // The coroutine is started by name so that OnDisable can stop it by the same name if the
        // panel is hidden mid-countdown.
        StartCoroutine("CountDown");
    }

    void OnDisable()
    {
        StopCoroutine("CountDown");
    }

    IEnumerator CountDown()
    {
        //试车: 相机先沿路线看一遍
        if (SmallGameControl.GetCurrentSmallGameInfo().smallGameType == SmallGameType.Trial
            && null != Singleton<CamCarControl>.Instance && null != SmallGameControl.GetCurrentTrialCameraPathPionts())
        {
            Singleton<CamCarControl>.Instance.OpenSeeScene();
            while (Singleton<CamCarControl>.Instance.m_camSeeScene.enabled)
                yield return null;
        }

        float time = countDownTime;
        while (time > 0f)
        {
            // CeilToInt shows 3 from 3.0 down to just above 2, so with countDownTime 3 the label
            // reads 3, 2, 1 and then GO.
            labCountDown.text = string.Empty + Mathf.CeilToInt(time);
            yield return null;
            time -= Time.deltaTime;
        }
        labCountDown.text = "GO";

        SmallGameControl.Implement_OnSmallGameStart();
        Singleton<UIPlay>.Instance.setActive(true);
        Singleton<UIPlay>.Instance.setPlaySmallGameType(true);
        SpecialEffectControl.SetActive(gameObject, false);
    }
}
