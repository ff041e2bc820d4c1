using UnityEngine;

/// <summary>
/// 场景名称 (the driving scenes take their names from GameData/GarageData)
/// </summary>
public static class SceneLoadingManage
{
    public static string Loading = "Loading";   //加载场景
    public static string Main = "Main";         //主界面(车库)
}
