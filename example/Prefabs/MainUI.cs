// The Main scene's UI prefabs that panels reference in the inspector: a paint swatch
// (ScrollViewCarColor.prefab_CarColorSingle) and an achievement row (UIAchievement.PrefabsAchievementSingle).
using UnityEngine;

public static partial class SceneTable
{
    const string PrefabCarColorSingle = "Prefabs/UI/CarColorSingle";
    const string PrefabAchievementSingle = "Prefabs/UI/AchievementSingle";

    static void RegisterMainUI()
    {
        // The swatch is its own button (CarColorSingle.thisButton).
        Build.Prefab(PrefabCarColorSingle, go =>
        {
            Build.Add<UISprite>(go);
            Build.Add<CarColorSingle>(go).thisButton = Build.Add<UIButton>(go);
        });
        Build.Prefab(PrefabAchievementSingle, go =>
        {
            AchievementSingle single = Build.Add<AchievementSingle>(go);
            single.btnReward = Button(go.transform, "btnReward");
        });
    }
}
