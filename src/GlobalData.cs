/*
 * Static holder for state shared across scenes: scene type, game mode and AI mode. It has plain
 * accessors and no persistence. The 800×480 constants give a reference screen size.
 */
using UnityEngine;

public class GlobalData  {
    public const int STANDARD_SCREEN_WIDTH = 800;
    public const int STANDARD_SCREEN_HEIGHT = 480;
    private static SceneType sceneType = SceneType.City;
    /// <summary>
    /// Has no initializer, so it starts as the enum's zero value.
    /// </summary>
    private static GameLevelType gameLevelType;                                            // 游戏模式...
    private static SceneAIType currentSceneAIType = SceneAIType.TrafficMode;                    // 当前场景的默认状态...

    public static GameLevelType GetGameLevelType()
    {
        return gameLevelType;
    }

    public static void SetGameLevelType(GameLevelType _gameLevelType)
    {
        gameLevelType = _gameLevelType;
    }

    public static SceneType SceneType
    {
        get { return sceneType; }
        set { sceneType = value; }
    }

    public static SceneAIType CurrentSceneAIType
    {
        get { return currentSceneAIType; }
        set { currentSceneAIType = value; }
    }
}
