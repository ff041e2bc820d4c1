/*
 * Marks a crossing entry trigger; AICrossing.Awake assigns its owner and its 1-based ID.
 */
using UnityEngine;

public class AICrossingDetectAIEnter : MonoBehaviour
{
    public AICrossing m_AICrossing;
    public int crossingDetectID = 1;//里面路口的list_detectAIEnters赋值
}
