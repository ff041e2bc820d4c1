/*
 * Selects how scene AI runs, in traffic mode or free mode, numbered from 1.
 */
using UnityEngine;

public enum SceneAIType
{
    TrafficMode = 1,
    FreeMode = 2,
}
