/*
 * Runs the driving scene. Start spawns the chosen car at the current garage's start point, and
 * SetCurrentCar points the camera, play UI and AI manager at whichever car is active. Pause and
 * resume are static events that other components subscribe to. A small game hides the free-driving
 * car and spawns a separate car whose engine is off. A restart replaces that car, and finishing
 * destroys it, resets the AI cars and the level type, and shows the free-driving car again.
 */
using UnityEngine;
using System;

/// <summary>
/// 驾驶场景的游戏流程控制: 生成玩家车辆, 暂停/继续, 小游戏的开始与结束.
/// </summary>
public class GameControl : Singleton<GameControl>
{
    [HideInInspector]
    public CarControl currentCarControl;                   //自由驾驶的车
    [HideInInspector]
    public CarControl smallGameCar;                        //小游戏中的车

    private static Action OnPause;                         //游戏暂停
    private static Action OnResume;                        //游戏继续

    //场景类型在 Awake 中设置, 其他组件的 Start 会读取
    protected override void InitOnAwake()
    {
        GlobalData.SceneType = GarageManage.GetCurrentSceneType();
        // The level type starts as Normal in this scene whatever it was set to earlier.
        GlobalData.SetGameLevelType(GameLevelType.Normal);
    }

    void Start()
    {
        GarageStruct garage = GarageManage.CurrentGarage;
        // Without a current garage, the car stays at the position stored in its prefab.
        currentCarControl = CreatePlayerCar();
        if (null != garage)
        {
            currentCarControl.transform.position = garage.originPosition;
            currentCarControl.transform.eulerAngles = garage.originEulerAngles;
        }
        SetCurrentCar(currentCarControl);
    }

    //生成玩家当前选择的车
    private CarControl CreatePlayerCar()
    {
        // Car IDs are 1-based and the path array is 0-based, so car 3 loads
        // path_PerfabPlayerCars[2].
        return Instantiate(Resources.Load(ResourcesManage.path_PerfabPlayerCars[GameData.GetPlayerCarID() - 1]
            , typeof(CarControl))) as CarControl;
    }

    //相机, 界面和AI跟随这辆车
    private void SetCurrentCar(CarControl car)
    {
        // Each of these singletons is optional; a missing one is skipped.
        if (null != Singleton<CamCarControl>.Instance)
            Singleton<CamCarControl>.Instance.Init(car);
        if (null != Singleton<UIPlay>.Instance)
            Singleton<UIPlay>.Instance.setCarUIInteractive(car);
        if (null != Singleton<AICarManager>.Instance)
            Singleton<AICarManager>.Instance.setPlayerCar(car);
    }

    #region 暂停和继续
    public void setPause()
    {
        // The events are static, so a call with no listeners does nothing.
        if (null != OnPause)
            OnPause();
    }

    public void setResume()
    {
        if (null != OnResume)
            OnResume();
    }

    public static void RegisterOnPauseListener(Action listener)
    {
        OnPause += listener;
    }
    public static void UnRegisterOnPauseListener(Action listener)
    {
        OnPause -= listener;
    }

    public static void RegisterOnResumeListener(Action listener)
    {
        OnResume += listener;
    }
    public static void UnRegisterOnResumeListener(Action listener)
    {
        OnResume -= listener;
    }
    #endregion

    #region 小游戏
    //开始当前小游戏: 自由驾驶的车隐藏, 小游戏的车在起点等待开始
    public void StartSmallGame()
    {
        SmallGameInfoStruct info = SmallGameControl.GetCurrentSmallGameInfo();
        // The small game's type becomes the level type; for Destruction, CrashDetect then adds one
        // point per prop hit.
        GlobalData.SetGameLevelType((GameLevelType)info.smallGameType);

        // The free-driving car is deactivated, not destroyed, so FinishSmallGame can show it
        // again.
        currentCarControl.gameObject.SetActive(false);
        SmallGameControl.SmallGameStart();
        CreateSmallGameCar();
    }

    //重新开始当前小游戏 (游戏继续后调用, 车回到起点)
    public void RestartSmallGame()
    {
        // The old car is destroyed before the new one is made, so only one small-game car is kept
        // in smallGameCar.
        if (null != smallGameCar)
            Destroy(smallGameCar.gameObject);
        SmallGameControl.SmallGameRestart();
        CreateSmallGameCar();
    }

    //结束当前小游戏: 回到自由驾驶的车
    public void FinishSmallGame()
    {
        // The info is read before SmallGameFinish and is used afterwards for the return position.
        SmallGameInfoStruct info = SmallGameControl.GetCurrentSmallGameInfo();
        SmallGameControl.SmallGameFinish();
        if (null != smallGameCar)
            Destroy(smallGameCar.gameObject);
        // Destroy takes effect at the end of the frame; clearing the field lets later calls see
        // that there is no car.
        smallGameCar = null;

        if (null != Singleton<AICarManager>.Instance)
        {
            Singleton<AICarManager>.Instance.recycleAll();
            // Passing null hands the AI cars back a null safe-driving setting for free driving.
            Singleton<AICarManager>.Instance.setAISafeDriving(null);
        }
        GlobalData.SetGameLevelType(GameLevelType.Normal);

        // Without a return transform, the car reappears where it was hidden.
        if (null != info.tranCurrentCarPosition)
        {
            currentCarControl.transform.position = info.tranCurrentCarPosition.position;
            currentCarControl.transform.rotation = info.tranCurrentCarPosition.rotation;
        }
        currentCarControl.gameObject.SetActive(true);
        SetCurrentCar(currentCarControl);
    }

    private void CreateSmallGameCar()
    {
        SmallGameInfoStruct info = SmallGameControl.GetCurrentSmallGameInfo();
        smallGameCar = CreatePlayerCar();
        if (null != info.tranSmallCarPosition)
        {
            smallGameCar.transform.position = info.tranSmallCarPosition.position;
            smallGameCar.transform.rotation = info.tranSmallCarPosition.rotation;
        }
        smallGameCar.OnCloseEngine();                      //小游戏开始时才启动 (SmallGameControl.Implement_OnSmallGameStart)

        if (null != Singleton<AICarManager>.Instance)
        {
            // AI cars are reset on every creation, so a restart also clears them and applies the
            // small game's setting again.
            Singleton<AICarManager>.Instance.recycleAll();
            Singleton<AICarManager>.Instance.setAISafeDriving(SmallGameControl.GetCurrentAISafeDriving());
        }
        SetCurrentCar(smallGameCar);
    }
    #endregion
}
