/*
 * Runs GameData.Init only once per process; a static flag skips it in later scenes.
 */
using UnityEngine;

public class GameDataSetting : MonoBehaviour
{
    public static bool ISGameDataSetting = false;
    void Awake()
    {
        if (!ISGameDataSetting)
        {
            GameData.Init();
            ISGameDataSetting = true;
        }
    }
}
