// Stand-in for NGUI's UIRect: the base of widgets and panels (cached object and transform).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public GameObject cachedGameObject { get { return gameObject; } }

    public Transform cachedTransform { get { return transform; } }
}
