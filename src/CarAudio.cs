/*
 * Plays a crash sound scaled by impact speed. It also provides NewAudioSource, which builds a
 * child object carrying a configured AudioSource. Start uses it to make the crash source, and
 * MyOnCollisionEnter plays through that source.
 */
using UnityEngine;

/// <summary>
/// 小车声音：碰撞声音，以及创建3D声源的工具方法。
/// </summary>
public class CarAudio : MonoBehaviour
{
    public AudioClip crashClip;             //碰撞音效
    public float crashMaxVelocity = 20f;    //碰撞速度达到此值时音量最大
    public float crashMinDistance = 5f;
    public float crashMaxDistance = 50f;

    private AudioSource m_crashAudio;

    private void Start()
    {
        m_crashAudio = NewAudioSource(transform, "Sound Crash", crashMinDistance, crashMaxDistance, 1f, crashClip, false, false, false);
    }

    /// <summary>
    /// 碰撞时播放碰撞声音，音量随碰撞速度变化(CarDamage调用)
    /// </summary>
    public void MyOnCollisionEnter(Collision collision)
    {
        if (!GameData.GetSoundState())
            return;

        // Volume is relative speed over crashMaxVelocity, capped at 1: 10 m/s gives 0.5, and 30
        // m/s gives full volume.
        m_crashAudio.volume = Mathf.Clamp01(collision.relativeVelocity.magnitude / crashMaxVelocity);
        m_crashAudio.Play();
    }

    /// <summary>
    /// 在parent下创建一个名为name的子物体并挂上设置好的3D声源
    /// </summary>
    /// <param name="loop">是否循环</param>
    /// <param name="playNow">是否立即播放</param>
    /// <param name="destroyAfterPlaying">播放完后是否销毁</param>
    public static AudioSource NewAudioSource(Transform parent, string name, float minDistance, float maxDistance, float volume, AudioClip clip, bool loop, bool playNow, bool destroyAfterPlaying)
    {
        GameObject _go = new GameObject(name);
        _go.transform.parent = parent;
        // The zeroed local pose puts the source at the parent's origin, so it moves with the
        // parent.
        _go.transform.localPosition = Vector3.zero;
        _go.transform.localRotation = Quaternion.identity;

        AudioSource _audioSource = _go.AddComponent<AudioSource>();
        _audioSource.minDistance = minDistance;
        _audioSource.maxDistance = maxDistance;
        _audioSource.volume = volume;
        _audioSource.clip = clip;
        _audioSource.loop = loop;
        // Nothing starts by itself; only playNow or a later Play call makes sound.
        _audioSource.playOnAwake = false;

        if (playNow)
            _audioSource.Play();
        if (destroyAfterPlaying && null != clip)
            Destroy(_go, clip.length);

        return _audioSource;
    }
}
