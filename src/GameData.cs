/*
 * Keeps the player's chosen car ID and the music, sound and button-visibility switches in static
 * fields that mirror PlayerPrefs integer keys. Init first starts the other managers, then loads
 * each field from PlayerPrefs. Getters read only the cached fields. Setters update the field and
 * PlayerPrefs together, and the music and sound setters then notify their delegates. Init must run
 * first; before it, the getters return the built-in defaults.
 */
using UnityEngine;

//静态类中的字段 、方法属性 必须都是静态的.
public static class GameData
{
    public delegate void VoidDelegate();
    /// <summary>
    /// Raised after SetMusicState has stored the new value; stays null until something subscribes,
    /// which the setter checks before calling.
    /// </summary>
    public static VoidDelegate OnChangeMusicState;
    public static VoidDelegate OnChangeSoundState;
    public static int MAX_CAR_COUNT = 8;
    private static int playerCarID = 1; //默认激活小皮卡.
    private static int soundState = 1; //默认激活 音效设置.
    private static int musicState = 1; // 默认激活 音乐设置.
    private static int moreGameState = 1;//  按钮状态,是否显示.

    //初始化 游戏中具有记忆性的数据...
    public static void Init()
    {
        TimeManage.Init();
        PlayerPossessData.Init();
        WelveVo.DataManager.Init();
        TutorialManage.Init();
        FlashSaleManage.Init();
        DailyBonusManage.Init();
        TreasureBoxManage.Init();
        TreasureBoxBrithManage.Init();
        DailyGiftManage.Init();
        AchievementManage.Init();
        GarageManage.Init();
        MovieAdsManage.Init();

        // The field's current value is the fallback, so on a first launch with no saved keys every
        // setting reads 1.
        playerCarID = PlayerPrefs.GetInt("PLAYERCARID", playerCarID);
        musicState = PlayerPrefs.GetInt("MUSICSTATE", musicState);
        soundState = PlayerPrefs.GetInt("SOUNDSTATE", soundState);
        moreGameState = PlayerPrefs.GetInt("MOREGAMESTATE", moreGameState);
    }

    //--------获取相应值----------------------------
    //从PlayerPrefs中保存的PLAYERCARID来得到
    public static int GetPlayerCarID()
    {
        return playerCarID;
    }

    //获取音乐开关
    public static bool GetMusicState()
    {
        // Any stored value other than 1, such as 0, reads as off.
        return musicState == 1;
    }

    //获取音效开关
    public static bool GetSoundState()
    {
        return soundState == 1;
    }

    //获取緑色按钮的显示与不显示            
    public static bool GetMoreGameState()
    {
        return moreGameState == 1;
    }

    //--------设置相应值----------------------------
    //设置playerCarID
    public static void SetPlayerCarID(int newPlayerCarID)
    {
        playerCarID = newPlayerCarID;
        PlayerPrefs.SetInt("PLAYERCARID", playerCarID);
    }

    //更换音乐开关
    public static void SetMusicState(bool state)
    {
        // The assignment inside the call updates the cached field and passes the same 0 or 1 to
        // PlayerPrefs, so both agree before listeners run.
        PlayerPrefs.SetInt("MUSICSTATE", musicState = (state ? 1 : 0));
        if (OnChangeMusicState != null)
            OnChangeMusicState();
    }

    //更换音效开关
    public static void SetSoundState(bool state)
    {
        PlayerPrefs.SetInt("SOUNDSTATE", soundState = (state ? 1 : 0));
        if (OnChangeSoundState != null)
            OnChangeSoundState();
    }

    //设置緑色按钮的显示与不显示   
    public static void SetMoreGameState(bool state = false)
    {
        PlayerPrefs.SetInt("MOREGAMESTATE", moreGameState = (state ? 1 : 0));
    }
}
