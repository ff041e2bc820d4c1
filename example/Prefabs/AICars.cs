// The AI traffic cars, one prefab per ResourcesManage.path_PerfabAICars entry: CarAIController with
// a box collider on the AICar layer, which the cars' own collisions and the player's InAccidentDetect
// read. AICarManager builds its pool from them.
using UnityEngine;

public static partial class SceneTable
{
    static void RegisterAICars()
    {
        foreach (string path in ResourcesManage.path_PerfabAICars)
            Build.Prefab(path, go =>
            {
                go.layer = LayerManage.AICar;
                Build.Add<CarAIController>(go);
                Build.Add<BoxCollider>(go).size = new Vector3(2f, 1.5f, 4.5f);
            });
    }
}
