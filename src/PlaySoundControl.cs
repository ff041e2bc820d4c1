/*
 * A persistent singleton that plays sounds and music. InitAwake adds two AudioSources: one for
 * one-shot sounds and one that loops music. Music depends on the loaded scene: Update calls
 * PlayMusic whenever the scene name differs from the one last recorded. GameData's sound and music
 * switch events stop sounds or restart the music.
 */
using UnityEngine;

/// <summary>
/// 音效和背景音乐的播放. 音效跟随 GameData 的音效开关, 背景音乐跟随音乐开关.
/// </summary>
public class PlaySoundControl : SingletonDontDestroy<PlaySoundControl>
{
    public AudioClip[] clip_Sounds;                        //音效, 下标 = SoundType - 1
    public AudioClip[] clip_Musics;                        //背景音乐, 下标 = MusicType - 1
    public AudioClip clip_SceneSprayRe;                    //喷雾声(循环)

    private AudioSource audio_Sound;
    private AudioSource audio_Music;
    private string musicLevelName;                         //背景音乐所属的场景

    protected override void InitAwake()
    {
        // Both sources are added at runtime, so the prefab needs no AudioSource.
        audio_Sound = gameObject.AddComponent<AudioSource>();
        audio_Sound.playOnAwake = false;
        audio_Music = gameObject.AddComponent<AudioSource>();
        audio_Music.playOnAwake = false;
        audio_Music.loop = true;

        // These are static GameData events, so the handlers must be removed when this object is
        // destroyed.
        GameData.OnChangeSoundState += OnChangeSoundState;
        GameData.OnChangeMusicState += OnChangeMusicState;
        PlayMusic();
    }

    protected override void OnDestroy()
    {
        // The handlers are removed only when this object is the stored instance.
        if (SingletonDontDestroy<PlaySoundControl>._instance == this)
        {
            GameData.OnChangeSoundState -= OnChangeSoundState;
            GameData.OnChangeMusicState -= OnChangeMusicState;
        }
        base.OnDestroy();
    }

    //场景加载后换背景音乐
    void Update()
    {
        // PlayMusic records the scene name, so it runs once per scene change and not every frame.
        if (musicLevelName != Application.loadedLevelName)
            PlayMusic();
    }

    //播放音效
    public void Play(SoundType soundType)
    {
        AudioClip clip = GetSoundClip(soundType);
        // Sound off or no clip means nothing plays; an out-of-range SoundType is silent and does
        // not throw.
        if (!GameData.GetSoundState() || null == clip)
            return;
        audio_Sound.PlayOneShot(clip);
    }

    //在场景位置播放音效
    public void PlayScene(SoundType soundType, Vector3 position)
    {
        AudioClip clip = GetSoundClip(soundType);
        if (!GameData.GetSoundState() || null == clip)
            return;
        // PlayClipAtPoint uses a temporary source at the position, not audio_Sound, so
        // OnChangeSoundState's Stop does not cut it.
        AudioSource.PlayClipAtPoint(clip, position);
    }

    private AudioClip GetSoundClip(SoundType soundType)
    {
        int index = (int)soundType - 1;
        // A SoundType value of 0 gives index -1 and therefore no clip.
        if (null == clip_Sounds || index < 0 || index >= clip_Sounds.Length)
            return null;
        return clip_Sounds[index];
    }

    private void OnChangeSoundState()
    {
        // Turning sound off cuts one-shots that are already playing; turning it on only affects
        // the next Play.
        if (!GameData.GetSoundState())
            audio_Sound.Stop();
    }

    private void OnChangeMusicState()
    {
        PlayMusic();
    }

    //UI场景播放 MusicUI, 驾驶场景播放 MusicScene
    private void PlayMusic()
    {
        musicLevelName = Application.loadedLevelName;
        // The Main and Loading scenes use MusicUI; every other scene uses MusicScene.
        MusicType musicType = (Application.loadedLevelName == SceneLoadingManage.Main || Application.loadedLevelName == SceneLoadingManage.Loading)
            ? MusicType.MusicUI : MusicType.MusicScene;
        int index = (int)musicType - 1;
        // A missing or too short music array gives no clip, and the code below then stops the
        // music.
        AudioClip clip = (null != clip_Musics && index < clip_Musics.Length) ? clip_Musics[index] : null;
        if (!GameData.GetMusicState() || null == clip)
        {
            audio_Music.Stop();
            return;
        }
        // The same clip that is already playing is left running, so going from Loading to Main
        // does not restart the loop.
        if (audio_Music.clip == clip && audio_Music.isPlaying)
            return;
        audio_Music.clip = clip;
        audio_Music.Play();
    }
}
