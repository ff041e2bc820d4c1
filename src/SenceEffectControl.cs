/*
 * Scene singleton that exposes three effect controllers through Instance.
 */
using UnityEngine;

public class SenceEffectControl : Singleton<SenceEffectControl>
{
    public FireHydrantEffectControl m_fireHydrantEffectControl;
    public TreeEffectControl m_treeEffectControl;
    public FountainEffectCortrol m_fountainEffectCortrol;
}
