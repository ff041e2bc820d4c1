/*
 * Picks a spawn waypoint for safe-driving levels. It chooses one of two exit paths, then tries
 * random points until one lies ahead of the player's small-game car, inside the distance range,
 * differs from the last point returned, and has no collider of detectLayer above it.
 */
using UnityEngine;

public class AISafeDriving : MonoBehaviour
{
    public AIPathPoints[] leavePath;
    public LayerMask detectLayer;

    private int lastCurrentIndex;
    private float maxRayDistance = 10f;
    private Ray ray = default(Ray);

    public bool FindFixBrithPoint(ref AIPathPoints aiPathPoints, ref int currentIndex, float minDistanceToPlayer, float maxDistanceToPlayer)
    {
        Transform _playerTrans = Singleton<GameControl>.Instance.smallGameCar.transform;
        // Random.value above 0.75 picks path 0 (about a quarter of the time); otherwise path 1.
        if (Random.value > 0.75f)
            aiPathPoints = leavePath[0];
        else
            aiPathPoints = leavePath[1];

        Vector2 _playerPos = new Vector2(_playerTrans.position.x, _playerTrans.position.z);
        Vector2 _pathpointPos = Vector2.zero;
        int _tryCount = 0;
        while (true)
        {
            // The integer Random.Range excludes its upper bound, so the last two points are never
            // picked.
            currentIndex = Random.Range(0, aiPathPoints.pathPointCount - 2);
            Vector3 _pointPosition = aiPathPoints.list_Points[currentIndex].transform.position;
            _pathpointPos = new Vector2(_pointPosition.x, _pointPosition.z);
            _tryCount++;
            // Gives up after more tries than the path has points, counting rejected candidates
            // too.
            if (_tryCount > aiPathPoints.pathPointCount)
                return false;

            Vector3 _dir = _pointPosition - _playerTrans.position;
            float _dot = Vector3.Dot(_playerTrans.forward, _dir.normalized);
            float _distance = Vector2.Distance(_playerPos, _pathpointPos);
            // A positive dot product means the point is in front of the player. This distance is a
            // plain Vector2 distance, not a squared one.
            if (currentIndex != lastCurrentIndex && _dot > 0f && _distance > minDistanceToPlayer && _distance < maxDistanceToPlayer)
            {
                Vector3 _origin = _pointPosition;
                // A 5-unit sphere is cast upward from ground level (y = 0) for 10 units; any hit
                // on detectLayer means the spot is taken.
                _origin.y = 0f;
                ray.origin = _origin;
                ray.direction = Vector3.up;
                RaycastHit _hit;
                //该点上方没有其他车辆
                if (!Physics.SphereCast(ray, 5f, out _hit, maxRayDistance, detectLayer))
                {
                    // Remembered so the same point is not returned twice in a row.
                    lastCurrentIndex = currentIndex;
                    return true;
                }
            }
        }
    }
}
