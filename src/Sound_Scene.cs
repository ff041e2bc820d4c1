/*
 * Plays ambient sound for the current scene while sound is switched on. In a seaport scene, a
 * coroutine plays a seagull or one of two steam whistles at random intervals. In a city scene, a
 * coroutine keeps a fountain source at the active fountain and plays a spray source at the last
 * fire hydrant crash for 15 seconds. The sound-state event starts or stops the matching coroutine,
 * and the crash event restarts the hydrant timer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Sound_Scene : MonoBehaviour 
{
    private AudioSource sound_Fountain;           //喷泉音效
    private AudioSource sound_FireHydrant;         //消防栓音效
    private Vector3 fireHydrantPosition;           //消防栓坐标

    public float minIntervalTime = 15f;            //最短间隔时间
    public float maxIntervalTime = 30f;            //最长间隔时间

    private SceneType sceneType = SceneType.City;  //场景类型
    /// <summary>
    /// Seconds since the last hydrant crash; starting at 15 keeps the spray silent until a crash
    /// happens.
    /// </summary>
    private float timeSoundFireHydrant = 15f;

    void Start()
    {
        // Read once here, so the scene type stays fixed for this component's lifetime.
        sceneType = GlobalData.SceneType;
        CrashDetect.RegisterCrashListener(OnCrashFireHydrant);
        GameData.OnChangeSoundState += OnChangeSoundState;
        // Applies the current sound state right away instead of waiting for a change.
        OnChangeSoundState();
    }
    void OnDestroy()
    {
        CrashDetect.UnRegisterCrashListener(OnCrashFireHydrant);
        // Both subscriptions are dropped so the static events stop calling into this destroyed
        // component.
        GameData.OnChangeSoundState -= OnChangeSoundState;
    }
    
    private void OnChangeSoundState()
    {
        if (GameData.GetSoundState())
        {
            switch (sceneType)
            {
                case SceneType.City:
                    // Started by name so that StopCoroutine with the same name can stop it.
                    StartCoroutine("PlayCitySound");
                    break;
                case SceneType.Seaport:
                    StartCoroutine("PlaySeaportSound");
                    break;
                default:
                    break;
            }
        }
        else
        {
            switch (sceneType)
            {
                case SceneType.City:
                    StopCoroutine("PlayCitySound");
                    // Stopping the coroutine leaves its audio sources playing, so both are stopped
                    // here as well.
                    if (null != sound_Fountain && sound_Fountain.isPlaying)
                        sound_Fountain.Stop();
                    if (null != sound_FireHydrant && sound_FireHydrant.isPlaying)
                        sound_FireHydrant.Stop();
                    break;
                case SceneType.Seaport:
                    StopCoroutine("PlaySeaportSound");
                    break;
                default:
                    break;
            }
        }
    }

    private void OnCrashFireHydrant(CrashType crashType, Vector3 position)
    {
        if (crashType == CrashType.FireHydrant)
        {
            // Resetting to 0 makes PlayCitySound play the spray source at this position for the
            // next 15 seconds.
            timeSoundFireHydrant = 0;
            fireHydrantPosition = position;
            if (SingletonDontDestroy<PlaySoundControl>.Instance)
                SingletonDontDestroy<PlaySoundControl>.Instance.PlayScene(SoundType.Scene_Spray,position);
        }

    }
    // 播放海港场景音效
    IEnumerator PlaySeaportSound()
    {
        float time = 0f;
        // With floats, Random.Range picks a wait between the two bounds, 15 to 30 seconds by
        // default.
        float intervalTime = Random.Range(minIntervalTime, maxIntervalTime);
        
        while(true)
        {
            time += Time.deltaTime;
            if (time > intervalTime)
            {
                // The int overload excludes the upper bound, so only 0, 1 and 2 can come up.
                switch (Random.Range(0, 3))
                {
                    case 0:
                        //海鸥
                        if (SingletonDontDestroy<PlaySoundControl>.Instance)
                            SingletonDontDestroy<PlaySoundControl>.Instance.Play(SoundType.UI_Seagull);
                        break;
                    case 1:
                        if (SingletonDontDestroy<PlaySoundControl>.Instance)
                            SingletonDontDestroy<PlaySoundControl>.Instance.Play(SoundType.UI_SteamWhistle_01);
                        break;
                    case 2:
                        if (SingletonDontDestroy<PlaySoundControl>.Instance)
                            SingletonDontDestroy<PlaySoundControl>.Instance.Play(SoundType.UI_SteamWhistle_02);
                        break;
                    default:
                        if (SingletonDontDestroy<PlaySoundControl>.Instance)
                            SingletonDontDestroy<PlaySoundControl>.Instance.Play(SoundType.UI_Seagull);
                        break;
                }

                // The timer restarts and a new random wait is drawn after each sound.
                time = 0;
                intervalTime = Random.Range(minIntervalTime, maxIntervalTime);
            }

            // A zero wait resumes on a later frame, so time grows by roughly one frame's deltaTime
            // per pass.
            yield return new WaitForSeconds(0);
        }
    }

    // 播放城市场景音效
    IEnumerator PlayCitySound()
    {
        //初始化音效
        if (null == sound_Fountain)
        {
            // Sources are created on the first run only and kept for later restarts.
            sound_Fountain = CarAudio.NewAudioSource(transform, "Sound Fountain", 1.5f, 6f, 1f, SingletonDontDestroy<PlaySoundControl>.Instance.clip_SceneSprayRe, true, true, false);
        }
        sound_Fountain.Play();
        Transform tran_SoundFountain = sound_Fountain.transform;
        FountainEffectCortrol fountainEffectCortrol = Singleton<SenceEffectControl>.Instance.m_fountainEffectCortrol;

        if (null == sound_FireHydrant)
        {
            sound_FireHydrant = CarAudio.NewAudioSource(transform, "Sound FireHydrant", 1.5f, 6f, 1f, SingletonDontDestroy<PlaySoundControl>.Instance.clip_SceneSprayRe, true, true, false);
        }
        Transform tran_SoundFireHydrant = sound_FireHydrant.transform;

        while (true)
        {
            // Follows whichever fountain position the effect control marks as current, every
            // frame.
            tran_SoundFountain.position = fountainEffectCortrol.fountainEffectPositions[fountainEffectCortrol.currentIndex];
            // After a crash resets the timer to 0, the spray plays until 15 s of frame time have
            // added up, and is then stopped.
            if (timeSoundFireHydrant < 15f)
            {
                timeSoundFireHydrant += Time.deltaTime;
                tran_SoundFireHydrant.position = fireHydrantPosition;
                if (!sound_FireHydrant.isPlaying)
                    sound_FireHydrant.Play();
            }
            else
            {
                if (sound_FireHydrant.isPlaying)
                    sound_FireHydrant.Stop();
            }
            yield return 0;
        }
    }
}
