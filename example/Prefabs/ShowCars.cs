// Prefabs at ResourcesManage.path_PerfabShowCars: the garage's show cars, which ShowCarControl
// instantiates; the camera orbits each one's child "Com".
using UnityEngine;

public static partial class SceneTable
{
    static void RegisterShowCars()
    {
        foreach (string path in ResourcesManage.path_PerfabShowCars)
            Build.Prefab(path, go => Build.Obj("Com", go.transform));
    }
}
