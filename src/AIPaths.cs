/*
 * Searches every crossing's exit paths for a spawn waypoint inside a distance ring around the
 * player's car. The search starts at a random crossing and wraps around, so each crossing is
 * checked once, and it returns the first match through the ref arguments.
 */
using UnityEngine;
using System;

public class AIPaths : Singleton<AIPaths>
{
    private AICrossing[] list_AICrossings;
    private int length;
    protected override void InitOnAwake()
    {
        list_AICrossings = gameObject.GetComponentsInChildren<AICrossing>();
        length = list_AICrossings.Length;
    }

    public bool FindFixBrithPoint(ref AIPathPoints aiPathPoints, ref int currentIndex, float minDistanceToPlayer, float maxDistanceToPlayer)
    {
        Transform _playerTrans = Singleton<GameControl>.Instance.currentCarControl.transform;
        // Bounds are squared to compare against sqrMagnitude without a square root: 80 and 150
        // become 6400 and 22500.
        minDistanceToPlayer *= minDistanceToPlayer;
        maxDistanceToPlayer *= maxDistanceToPlayer;
        int _randomCrossingIndex = UnityEngine.Random.Range(0, length);
        for (int i = 0; i < length; i++)
        {
            // Wraps the random start back to 0 so all crossings are visited in one pass.
            if (_randomCrossingIndex >= length) _randomCrossingIndex = 0;
            AIPathPoints[] _leavePath = list_AICrossings[_randomCrossingIndex].leavePath;
            int _leavePathCount = _leavePath.Length;
            for (int pathIndex = 0; pathIndex < _leavePathCount; pathIndex++)
            {
                System.Collections.Generic.List<GameObject> _list_tmpPathPoint = _leavePath[pathIndex].list_Points;
                // Count−4 leaves at least four points after the chosen one; paths with four or
                // fewer points are skipped.
                for (int j = 0; j < _list_tmpPathPoint.Count - 4; j++)
                {
                    // Distance is measured in the XZ plane, so height differences are ignored.
                    Vector2 _playerPos = new Vector2(_playerTrans.position.x, _playerTrans.position.z);
                    Vector2 _pathpointPos = new Vector2(_list_tmpPathPoint[j].transform.position.x, _list_tmpPathPoint[j].transform.position.z);
                    float _distance = (_playerPos - _pathpointPos).sqrMagnitude;
                    if (_distance > minDistanceToPlayer && _distance < maxDistanceToPlayer)
                    {
                        aiPathPoints = _leavePath[pathIndex];
                        currentIndex = j;
                        return true;
                    }
                }
            }
            _randomCrossingIndex++;
        }
        return false;
    }
}
