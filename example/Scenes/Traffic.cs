// AI traffic in the driving scenes (City, Seaport, Mountain): the AI car pool (AICarManager), one
// crossing with four leaving paths, their entry detectors and the crossing's traffic lights. The
// driving-scene builder calls AddTraffic; the Safe-driving entity calls AddSafeDrivingPaths.
using UnityEngine;

public static partial class SceneTable
{
    static readonly Vector3[] TrafficDirections = { Vector3.right, Vector3.forward, Vector3.left, -Vector3.forward };

    // The crossing sits at the origin in each scene. Its paths run 10-210 m out, 25 m a point;
    // AIPaths spawns on all but the last four points (10-110 m out), so that some lie 80-150 m from
    // each garage start in GarageData (e.g. 85 and 110 m from (0, 0), 87 m from City's (120, -80)).
    static void AddTraffic(Transform sceneRoot)
    {
        AICarManager manager = Build.Child<AICarManager>(sceneRoot, "AICarManager");
        manager.prefabCarAIsIndex = new[] { 1, 2, 3, 4 };
        manager.prefabCarAIsCount = new[] { 2, 2, 2, 2 };

        Transform crossing = Build.Child<AICrossing>(Build.Obj("AIPaths", sceneRoot).transform, "AICrossing").transform;
        Build.Add<AIPaths>(crossing.parent.gameObject);
        TrafficLightsControl lights = Build.Child<TrafficLightsControl>(crossing, "TrafficLightsControl");
        lights.trafficLights = new TrafficLight[TrafficDirections.Length];
        for (int i = 0; i < TrafficDirections.Length; i++)
        {
            Vector3 dir = TrafficDirections[i];
            AddPath(crossing, "AIPath_0" + (i + 1), dir * 10f, dir, 25f, 9);
            // The road coming in along this direction: its entry detector, then its light at the stop line.
            GameObject detect = Build.Obj("DetectAIEnter_0" + (i + 1), crossing);
            detect.transform.position = dir * 12f;
            Build.Add<AICrossingDetectAIEnter>(detect);
            Build.Add<BoxCollider>(detect).isTrigger = true;
            TrafficLight light = Build.Child<TrafficLight>(lights.transform, "TrafficLight_0" + (i + 1));
            light.transform.position = dir * 8f;
            Build.Add<BoxCollider>(light.gameObject).isTrigger = true;
            lights.trafficLights[i] = light;
        }
    }

    // The Safe-driving small game's traffic: two lanes along the road ahead of the small-game car's
    // start, 10-120 m out (AISafeDriving spawns 20-100 m ahead of the car, on leavePath[0] or [1]).
    static void AddSafeDrivingPaths(AISafeDriving aiSafeDriving, Vector3 start, Vector3 forward)
    {
        Vector3 right = Vector3.Cross(Vector3.up, forward).normalized;
        aiSafeDriving.leavePath = new[] {
            AddPath(aiSafeDriving.transform, "AIPath_01", start - right * 2f + forward * 10f, forward, 10f, 12),
            AddPath(aiSafeDriving.transform, "AIPath_02", start + right * 2f + forward * 10f, forward, 10f, 12),
        };
    }

    // A path of count points from `from` along dir, step metres apart, each point facing the next.
    static AIPathPoints AddPath(Transform parent, string name, Vector3 from, Vector3 dir, float step, int count)
    {
        AIPathPoints path = Build.Child<AIPathPoints>(parent, name);
        path.pathName = name;
        for (int k = 0; k < count; k++)
        {
            GameObject point = Build.Obj("Point_" + k.ToString("D3"), path.transform);
            point.transform.position = from + dir * (step * k);
            point.transform.forward = dir;
            path.list_Points.Add(point);
            path.list_PointPositions.Add(point.transform.position);
        }
        path.pathPointCount = count;
        return path;
    }
}
