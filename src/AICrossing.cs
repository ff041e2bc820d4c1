/*
 * Describes one road crossing. Awake sorts the child exit paths by pathName and gives each child
 * entry detector a 1-based ID matching that sorted order. GetAIPathPoints then picks a random exit
 * other than the one whose position equals the detector ID, and reports whether it is the next
 * exit in circular order.
 */
using UnityEngine;

public class AICrossing : MonoBehaviour
{
    public AIPathPoints[] leavePath;
    public AICrossingDetectAIEnter[] list_detectAIEnters;

    void Awake()
    {
        // Selection sort, ascending by string.Compare on pathName, so "AIPath_02","AIPath_01"
        // becomes "AIPath_01","AIPath_02".
        leavePath = gameObject.GetComponentsInChildren<AIPathPoints>();
        int _len = leavePath.Length;
        for (int i = 0; i < _len - 1; i++)
        {
            int k = i;
            for (int j = i + 1; j < _len; j++)
            {
                if (string.Compare(leavePath[j].pathName, leavePath[k].pathName) < 0)
                    k = j;
            }
            if (k != i)
            {
                AIPathPoints _tmp = leavePath[i];
                leavePath[i] = leavePath[k];
                leavePath[k] = _tmp;
            }
        }

        list_detectAIEnters = gameObject.GetComponentsInChildren<AICrossingDetectAIEnter>();
        _len = list_detectAIEnters.Length;
        for (int i = 0; i < _len; i++)
        {
            // ID i+1 pairs detector i with sorted leavePath[i], which GetAIPathPoints excludes.
            list_detectAIEnters[i].crossingDetectID = i + 1;
            list_detectAIEnters[i].m_AICrossing = this;
        }
    }

    public AIPathPoints GetAIPathPoints(ref bool IsOutSide, int CrossingDetectID)
    {
        int _index;
        do
        {
            _index = Random.Range(0, leavePath.Length);
        } while (_index + 1 == CrossingDetectID);

        // Single-lane exits are never outside. Otherwise the exit is outside when it is the one
        // after the detector's own: with 4 paths, ID 2 gives true for index 2, and ID 4 wraps to
        // index 0.
        if (leavePath[_index].carLaneType == AIPathPoints.CarLaneType.SingleLane)
            IsOutSide = false;
        else if (_index + 1 - CrossingDetectID == 1 || (_index == 0 && CrossingDetectID == leavePath.Length))
            IsOutSide = true;
        else
            IsOutSide = false;

        return leavePath[_index];
    }
}
