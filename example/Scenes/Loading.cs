// Scene "Loading", the first scene: the data boot, the fake-loading cover, the loading bar, and the
// singletons that live through every scene.
using UnityEngine;

public static partial class SceneTable
{
    static void BuildLoading()
    {
        // First, so that its Awake (GameData.Init) runs before the other scripts' Awake.
        Build.Add<GameDataSetting>(Build.Obj("GameDataSetting"));
        Build.Add<HideFakeLoading>(Build.Obj("HideFakeLoading"));

        CarCommonSetting common = Build.Add<CarCommonSetting>(Build.Obj("CarCommonSetting"));
        // The sparks a crash shows (CarDamage takes them from here).
        common.contactSparkles = new[] { Build.Child<ParticleSystem>(common.transform, "ContactSparkle").gameObject };
        PlaySoundControl sound = Build.Add<PlaySoundControl>(Build.Obj("PlaySoundControl"));
        sound.clip_Sounds = Clips(typeof(SoundType));
        sound.clip_Musics = Clips(typeof(MusicType));
        sound.clip_SceneSprayRe = new AudioClip { name = "SceneSprayRe", length = 1f };
        _DayNightControl dayNight = Build.Add<_DayNightControl>(Build.Obj("_DayNightControl"));
        dayNight.StayTimeDay = 120f;
        dayNight.StayTimeNight = 60f;
        dayNight.TransitionSpeed = 100f;
        dayNight.mat_Skybox = new Material((Shader)null);

        Transform uiRoot = UIRoot().transform.parent;
        // loadingSprite, loadingInfo and loadingText come from the build rule.
        Build.Child<UILoading>(uiRoot, "UILoading");
    }

    // One clip per member of a 1-based enum, named after it, at index value - 1.
    static AudioClip[] Clips(System.Type type)
    {
        System.Array values = System.Enum.GetValues(type);
        AudioClip[] clips = new AudioClip[values.Length];
        foreach (object v in values) clips[(int)v - 1] = new AudioClip { name = v.ToString(), length = 1f };
        return clips;
    }
}
