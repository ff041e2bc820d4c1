/*
 * Cycles the skybox between day and night forever by driving the material's _Blend float. Start
 * snaps to day and launches UpdateTime, which waits out the current state's stay time and then
 * starts the matching transition. Each transition sets its end state and starts UpdateTime again,
 * so one coroutine in the chain runs at a time.
 */
using UnityEngine;
using System.Collections;

public class _DayNightControl : SingletonDontDestroy<_DayNightControl>
{

    public enum SceneState
    {
        Day = 1,
        Night = 2
    }

    [Header("StayTime")]
    public float StayTimeDay;
    public float StayTimeNight;

    [Header("AmbientLight")]
    public Color ambientLightDay;
    public Color ambientLightNight;

    [Header("TransitionSpeed")]
    [Range(1, 1000)]
    public float TransitionSpeed;

    [Header("Skybox")]
    public Material mat_Skybox;
    public SceneState currentSceneState = SceneState.Day;

    void Start()
    {
        SettingSceneDay();
        StartCoroutine(UpdateTime());
    }

    IEnumerator DayToNight()
    {
        float time = 0.0f;
        while (time <= 1.0f)
        {
            // Each second time rises by TransitionSpeed/1000, so TransitionSpeed 100 gives about
            // 10 seconds. Lerp clamps, so the last step lands on 1.
            time += Time.deltaTime * TransitionSpeed * 0.001f;
            mat_Skybox.SetFloat("_Blend", Mathf.Lerp(0.0f, 1.0f, time));
            yield return new WaitForSeconds(0);
        }

        SettingSceneNight();
        StartCoroutine(UpdateTime());
    }

    IEnumerator NightToDay()
    {
        float time = 0.0f;
        while (time <= 1.0f)
        {
            // Here the factor is 0.01, so TransitionSpeed 100 finishes in about 1 second.
            time += Time.deltaTime * TransitionSpeed * 0.01f;
            mat_Skybox.SetFloat("_Blend", Mathf.Lerp(1.0f, 0.0f, time));
            yield return new WaitForSeconds(0);
        }
        SettingSceneDay();
        StartCoroutine(UpdateTime());
    }

    IEnumerator UpdateTime()
    {
        float time = 0.0f;
        while (true)
        {
            time += Time.deltaTime;

            // Example: with StayTimeDay 60, the loop breaks on the first frame after 60
            // accumulated seconds.
            if (currentSceneState == SceneState.Day && time > StayTimeDay)
            {
                break;
            }

            if (currentSceneState == SceneState.Night && time > StayTimeNight)
            {
                break;
            }
            yield return new WaitForSeconds(0);
        }
        if (currentSceneState == SceneState.Day)
        {
            StartCoroutine(DayToNight());
            yield break;
        }

        StartCoroutine(NightToDay());
    }

    void SettingSceneDay()
    {
        //Skybox
        mat_Skybox.SetFloat("_Blend", 0.0f);
        currentSceneState = SceneState.Day;
    }

    void SettingSceneNight()
    {
        mat_Skybox.SetFloat("_Blend", 1.0f);
        currentSceneState = SceneState.Night;
    }

    /// <summary>
    /// Snaps _Blend to the current state's end value. During a transition, the running coroutine
    /// overwrites it on its next step.
    /// </summary>
    public void SettingScene()
    {
        if (currentSceneState == SceneState.Day)
        {
            SettingSceneDay();
        }
        else
        {
            SettingSceneNight();
        }
    }
}
