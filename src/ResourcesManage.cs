using UnityEngine;

/// <summary>
/// Resources 中预置体的路径
/// </summary>
public static class ResourcesManage
{
    //AI车, 下标 = AI预置体ID - 1
    public static string[] path_PerfabAICars = new string[] {
        "Prefabs/AICars/AICar_01",
        "Prefabs/AICars/AICar_02",
        "Prefabs/AICars/AICar_03",
        "Prefabs/AICars/AICar_04",
    };

    //车库展示车, 下标 = carID - 1
    public static string[] path_PerfabShowCars = new string[] {
        "Prefabs/ShowCars/ShowCar_01",
        "Prefabs/ShowCars/ShowCar_02",
        "Prefabs/ShowCars/ShowCar_03",
        "Prefabs/ShowCars/ShowCar_04",
        "Prefabs/ShowCars/ShowCar_05",
        "Prefabs/ShowCars/ShowCar_06",
        "Prefabs/ShowCars/ShowCar_07",
        "Prefabs/ShowCars/ShowCar_08",
    };

    //玩家驾驶的车, 下标 = carID - 1
    public static string[] path_PerfabPlayerCars = new string[] {
        "Prefabs/PlayerCars/PlayerCar_01",
        "Prefabs/PlayerCars/PlayerCar_02",
        "Prefabs/PlayerCars/PlayerCar_03",
        "Prefabs/PlayerCars/PlayerCar_04",
        "Prefabs/PlayerCars/PlayerCar_05",
        "Prefabs/PlayerCars/PlayerCar_06",
        "Prefabs/PlayerCars/PlayerCar_07",
        "Prefabs/PlayerCars/PlayerCar_08",
    };
}
