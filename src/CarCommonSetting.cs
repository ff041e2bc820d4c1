/*
 * Holds shared car assets in one singleton: skid mark and smoke effects, a direction arrow,
 * contact sparkles, and engine, gear, exhaust, brake, drift and crash sound clips. The engine
 * clips are split into comfort, offroad and sport.
 */
using UnityEngine;

public class CarCommonSetting : SingletonDontDestroy<CarCommonSetting>
{
    public Skidmarks m_skidmarks;
    public ParticleEmitter m_skidSmoke;
    public GameObject carDirArrow;
    public GameObject[] contactSparkles;

    //Car Sound
    public AudioClip EngineOn_Comfort;
    public AudioClip EngineOn_Offroad;
    public AudioClip EngineOn_Sport;
    public AudioClip EngineOff_Comfort;
    public AudioClip EngineOff_Offroad;
    public AudioClip EngineOff_Sport;
    public AudioClip EngineIdle_Comfort;
    public AudioClip EngineIdle_Offroad;
    public AudioClip EngineIdle_Sport;
    public AudioClip GearShift;
    public AudioClip Exhaust_fire;
    public AudioClip Brake;
    public AudioClip Drift;
    public AudioClip Engine_TurnOn;
    public AudioClip CrashBox;
    public AudioClip CrashTree;
    public AudioClip CrashMental;
}
