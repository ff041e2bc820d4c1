// Scene "Main", the menu and garage.
using UnityEngine;

public static partial class SceneTable
{
    static void BuildMain()
    {
        // ---- host: the least the start needs; the menu's panels go below ----
        // GameData.Init runs once (its flag), so `scene Main` may also be the first command.
        Build.Add<GameDataSetting>(Build.Obj("GameDataSetting"));
        Transform uiRoot = Build.Obj("UI Root").transform;
        GameObject camera = Build.Obj("Camera", uiRoot);
        Build.Add<Camera>(camera);
        Build.Add<UICamera>(camera);
        // AchievementSetting (the achievement start) belongs beside UIControl: its checks hook
        // UIControl's panels (Ach_CompleteTutorial, Ach_LuckDraw), which Loading does not hold.
        // ---- end host ----
    }
}
