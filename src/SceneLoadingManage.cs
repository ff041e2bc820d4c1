using UnityEngine;

/// <summary>
/// 场景名称 (驾驶场景的名称取自 GameData/GarageData)
/// </summary>
public static class SceneLoadingManage
{
    public static string Loading = "Loading";   //加载场景
    public static string Main = "Main";         //主界面(车库)
}
