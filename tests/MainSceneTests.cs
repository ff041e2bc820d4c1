/*
 * Drives the Main scene the way a player would and checks what each tap leaves behind. Each test
 * passes a list of command words (click, key, swipe, frames, seconds) to the host. It then reads
 * the result back through object paths, sprite names, label texts and PlayerPrefs. Because each
 * Play call begins a fresh run, a test that checks a later step repeats the earlier clicks in its
 * next call. Again restarts over the same prefs, so it checks that a choice survives a restart. A
 * few tests skip the command list and build objects, click through UICamera or step frames
 * themselves.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The Main scene's jobs through the host, as a player taps them: menu popovers, settings, the car
// show (select, buy, upgrade, paint), the zone choice, the shop, the exit prompt, more games and
// the achievements; and two menu effects that the scene table places nowhere.
public class MainSceneTests
{
    // A new player (with the given prefs) in the Main scene, then the commands; no script may throw.
    static void Play(Dictionary<string, int> prefs, params string[] commands)
    {
        // Every run opens the Main scene and lets two frames pass before the test's own commands,
        // so the scene's start-up work has run before the first tap.
        List<string> all = new List<string> { "scene", "Main", "frames", "2" };
        all.AddRange(commands);
        // Here each command and each of its arguments is a separate word, as in "click",
        // "btnSetting".
        TestEnv.Play(prefs, all.ToArray());
    }

    // The same player coming back: a new start of the game over the same prefs file.
    static void Again(params string[] commands)
    {
        // Only the engine is reset here. The prefs written by the earlier run stay, and that is
        // what lets the following asserts see saved choices.
        EngineHost.Reset();
        TestEnv.StartGame();
        List<string> all = new List<string> { "scene", "Main", "frames", "2" };
        all.AddRange(commands);
        // The run's text output is thrown away; only its exit code is checked.
        Assert.Equal(0, Host.Run(all, new StringWriter()));
    }

    static GameObject Find(string path) { return TestEnv.Find(path); }

    /// <summary>
    /// activeInHierarchy is false for an object whose parent is hidden, so a closed popover counts
    /// as closed even when its own flag is still set.
    /// </summary>
    static bool Active(string path) { return Find(path).activeInHierarchy; }

    /// <summary>
    /// Label and Sprite assume the found object carries a UILabel or a UISprite; without one,
    /// GetComponent returns null and the read throws.
    /// </summary>
    static string Label(string path) { return Find(path).GetComponent<UILabel>().text; }

    static string Sprite(string path) { return Find(path).GetComponent<UISprite>().spriteName; }

    [Fact]
    public void PopoversOpenAndClose()
    {
        Play(null, "click", "btnSetting");
        Assert.Equal(SceneType.Main, GlobalData.SceneType);
        Assert.True(Active("m_uiMainSetting"));
        // Settings are opened again because this is a new run; the tap on btnScreen after it must
        // close the popover.
        Play(null, "click", "btnSetting", "click", "btnScreen");
        Assert.False(Active("m_uiMainSetting"));
        Play(null, "click", "btnDaily");
        Assert.True(Active("m_uiMainDailyBonus"));
        // Escape closes the daily bonus without also raising the exit prompt, which the next
        // assert but one checks.
        Play(null, "click", "btnDaily", "key", "Escape");
        Assert.False(Active("m_uiMainDailyBonus"));
        Assert.False(Active("uiExit"));
        Play(null, "click", "btnSale");
        Assert.True(Active("m_uiFlashSale"));
        UIMainFlashSale sale = Find("m_uiFlashSale").GetComponent<UIMainFlashSale>();
        // A new player is shown only the first offer of the flash sale.
        Assert.True(sale.btnFirst.gameObject.activeInHierarchy);
        Assert.False(sale.btnSecond.gameObject.activeInHierarchy || sale.btnThird.gameObject.activeInHierarchy);
        Play(null, "click", "btnSale", "click", "m_uiFlashSale/btnExit");
        Assert.False(Active("m_uiFlashSale"));
    }

    [Fact]
    public void MusicAndSoundTogglesPersist()
    {
        // Music and sound are both switched off, and each one writes 0 to its pref and shows the
        // "6_off" sprite.
        Play(null, "click", "btnSetting", "click", "btnMusic", "click", "btnSound");
        Assert.Equal("6_off", Sprite("btnMusic"));
        Assert.Equal("6_off", Sprite("btnSound"));
        Assert.Equal(0, PlayerPrefs.GetInt("MUSICSTATE"));
        Assert.Equal(0, PlayerPrefs.GetInt("SOUNDSTATE"));
        // After the restart a single tap turns sound back on while music stays off, so both states
        // are read back from prefs at start.
        Again("click", "btnSetting", "click", "btnSound");
        Assert.Equal("6_off", Sprite("btnMusic"));
        Assert.Equal("6_on", Sprite("btnSound"));
        Assert.True(GameData.GetSoundState());
    }

    [Fact]
    public void SteeringModeChoice()
    {
        // Choosing the wheel stores the enum as an int under CARSTEERINPUTTYPE and changes the
        // sprites of both steering buttons.
        Play(null, "click", "btnSetting", "click", "btnWheel");
        Assert.Equal(CarSteerInputType.UISteerWheel, PlayerPossessData.GetCarSteerInputType());
        Assert.Equal((int)CarSteerInputType.UISteerWheel, PlayerPrefs.GetInt("CARSTEERINPUTTYPE"));
        Assert.Equal("6_wheel_1_80x80", Sprite("btnWheel"));
        Assert.Equal("6_zy_96x80", Sprite("btnButton"));
    }

    [Fact]
    public void NotificationsToggleAndCreditsOpenAndClose()
    {
        // The two extra frames give the credits panel time to show.
        Play(null, "click", "btnSetting", "click", "btnNotily", "click", "btnCredits", "frames", "2");
        Assert.Equal(0, PlayerPrefs.GetInt("NOTIFICATIONSTATE"));
        Assert.Equal("6_off", Sprite("btnNotily"));
        Assert.True(Active("uiCredits"));
        // In the new run the second tap on btnNotily turns notifications back on, and a second tap
        // on btnCredits closes the credits.
        Again("click", "btnSetting", "click", "btnNotily", "click", "btnCredits", "click", "btnCredits", "frames", "2");
        Assert.True(Platform.IsNotificationOn());
        Assert.False(Active("uiCredits"));
    }

    // A finger dragged across the car show turns the camera round the car; without it, it stays near.
    [Fact]
    public void DraggingTurnsTheCameraAroundTheShowCar()
    {
        // A run without a drag gives the camera's resting position after 2 s, which serves as the
        // reference.
        Play(null, "click", "btnStart", "seconds", "2");
        Vector3 still = Find("Main Camera").transform.position;
        // Same start, plus a 200-pixel horizontal drag from (100, 200) to (300, 200).
        Play(null, "click", "btnStart", "swipe", "100", "200", "300", "200", "seconds", "2");
        Transform camera = Find("Main Camera").transform;
        Assert.True(Vector3.Distance(still, camera.position) > 1f);
        Transform car = Singleton<ShowCarControl>.Instance.currentCom;
        // The camera moves around the car but keeps its distanceTarget from it; the comparison is
        // rounded to 2 decimal places.
        Assert.Equal(camera.GetComponent<CamLookAtCar>().distanceTarget, Vector3.Distance(camera.position, car.position), 2);
    }

    [Fact]
    public void SelectACar()
    {
        // Picking Car_03 hides UIMain, stores id 3, marks the card as selected and shows its gold
        // price of 6000. The start button is disabled because the car is not owned.
        Play(null, "click", "btnStart", "click", "Car_03");
        Assert.False(Active("UIMain"));
        Assert.Equal(3, PlayerPrefs.GetInt("PLAYERCARID"));
        Assert.Equal("Car_selected", Sprite("Car_03"));
        Assert.Equal("6000", Label("btnPurchaseGold/price"));
        Assert.False(Find("uiCarShow/btnStart").GetComponent<UIButton>().isEnabled);
        Assert.Equal("ShowCar_03(Clone)", Singleton<ShowCarControl>.Instance.GetCurrentPlayerCar().name);
        Assert.False(Active("labCarPointNum"));
        // After a restart the selected card is still Car_03, read back from PLAYERCARID.
        Again("click", "btnStart");
        Assert.Equal("Car_selected", Sprite("Car_03"));
    }

    [Fact]
    public void BuyACarWithGoldOrRefusedWhenShort()
    {
        // A new player's 3000 gold, seen untouched in the refused case below, pays exactly for
        // Car_02, so GOLDNUM drops to 0 and the new-car panel shows it.
        Play(null, "click", "btnStart", "click", "Car_02", "click", "btnPurchaseGold");
        Assert.Equal(1, PlayerPrefs.GetInt("USERCARPURCHASESTATE_2"));
        Assert.Equal(0, PlayerPrefs.GetInt("GOLDNUM"));
        Assert.Equal("Car_02", Sprite("m_uiGetNewCar/sprRewardInfo"));
        Assert.False(Active("Car_02/luck"));

        // Car_03 costs 6000, which is more than the 3000 held, so nothing is bought, no gold is
        // taken and no new-car panel appears.
        Play(null, "click", "btnStart", "click", "Car_03", "click", "btnPurchaseGold");
        Assert.Equal(0, PlayerPrefs.GetInt("USERCARPURCHASESTATE_3"));
        Assert.Equal(3000, PlayerPossessData.GetMoneyNum(MoneyType.Gold));
        Assert.False(Active("m_uiGetNewCar"));
    }

    [Fact]
    public void UpgradePowerControlBrakeOrRefusedWhenShort()
    {
        // The player gets one technology point of each of the three kinds, which is enough for one
        // grade each of power, control and brake.
        var points = new Dictionary<string, int> { { "TECHNOLOGYPOINTS_1", 1 }, { "TECHNOLOGYPOINTS_2", 1 }, { "TECHNOLOGYPOINTS_3", 1 } };
        Play(points, "click", "btnStart", "click", "btnPower", "click", "btnControl", "click", "btnBrake");
        Assert.Equal(1, PlayerPrefs.GetInt("USERCARPOWERGRADE_1"));
        Assert.Equal(1, PlayerPrefs.GetInt("USERCARCONTROLGRADE_1"));
        Assert.Equal(1, PlayerPrefs.GetInt("USERCARBRAKEGRADE_1"));
        // The three upgrades together take 600 of the starting 3000 gold and use up the points.
        Assert.Equal(2400, PlayerPrefs.GetInt("GOLDNUM"));
        Assert.Equal(0, PlayerPrefs.GetInt("TECHNOLOGYPOINTS_1"));
        Assert.Equal("X 400", Label("btnPower/infoLab"));
        Assert.True(Active("moveArrowPower") && Active("moveArrowControl") && Active("moveArrowBrake"));

        // Without technology points the power upgrade is refused: the grade stays 0 and the button
        // is disabled.
        Play(null, "click", "btnStart", "click", "btnPower");
        Assert.Equal(0, PlayerPrefs.GetInt("USERCARPOWERGRADE_1"));
        Assert.False(Find("btnPower").GetComponent<UIButton>().isEnabled);

        // On the road a full power grade pulls harder and a full brake grade stops sooner.
        int[] plain = Road(0), full = Road(10);
        // After 2 s of throttle the upgraded car must be more than 10 km/h faster.
        Assert.True(full[0] > plain[0] + 10, "speed after 2 s: " + full[0] + " against " + plain[0]);
        // Each pair holds the speed before and after braking, so the difference is the speed lost
        // in 0.5 s.
        Assert.True(full[0] - full[1] > plain[0] - plain[1] + 2, "speed lost in 0.5 s of brake");
    }

    // The km/h shown after 2 s of throttle in City, then after 0.5 s of brake, with power and brake at a grade.
    static int[] Road(int grade)
    {
        var prefs = new Dictionary<string, int> { { "TUTORIALOPERATIONSTATE", 0 }, { "TUTORIALPURCHASESTATE", 1 }, { "USERCARPOWERGRADE_1", grade }, { "USERCARBRAKEGRADE_1", grade } };
        // The two "show" commands write the speed label into the run's output, once after throttle
        // and once after brake. These commands are single strings with spaces.
        string output = TestEnv.Play(prefs, "scene City", "frames 3", "press btnMoveForward", "seconds 2", "show uiPlaySpeedShow/lab_maxSpeed",
            "release btnMoveForward", "press btnMoveBack", "seconds 0.5", "show uiPlaySpeedShow/lab_maxSpeed");
        // The first match holds the speed after throttle and the second the speed after braking.
        // With fewer than two matches, shown[1] throws.
        MatchCollection shown = Regex.Matches(output, "lab_maxSpeed \"([0-9]+)\"");
        return new[] { int.Parse(shown[0].Groups[1].Value), int.Parse(shown[1].Groups[1].Value) };
    }

    /// <summary>
    /// A shared first half of the paint test. It previews the second colour, checks that the table
    /// shows colour 2 while the saved pref still holds 1, then backs out to get the unlock prompt.
    /// </summary>
    static void PreviewSecondColor()
    {
        Play(null, "click", "btnStart", "click", "btnPaint", "click", "CarColorSingle(Clone)#2");
        Assert.Equal(2, WelveVo.Table_UserCar.QueryRow(1).carPaintColorID);
        Assert.Equal(1, PlayerPrefs.GetInt("USERCARPAINTCOLORID_1"));
        UICamera.Click(Find("uiLookCar/btnBack"));
        EngineHost.Frame();
        Assert.True(Active("uiColorUnlock"));
    }

    [Fact]
    public void PaintPreviewUnlockAndBack()
    {
        // Confirming the prompt unlocks colour 2 for car 1, saves it as the paint and returns to
        // the car show.
        PreviewSecondColor();
        UICamera.Click(Find("uiColorUnlock/btnConfirm"));
        EngineHost.Frame();
        Assert.True(WelveVo.Table_UserCarColor.GetCarColorUnlockState(1, 2));
        Assert.Equal(2, PlayerPrefs.GetInt("USERCARPAINTCOLORID_1"));
        Assert.False(Active("uiLookCar"));
        Assert.True(Active("uiCarShow"));

        // The preview is run again, in a fresh run, so Cancel starts from a locked colour; the
        // colour stays locked and the saved paint stays 1.
        PreviewSecondColor();
        UICamera.Click(Find("uiColorUnlock/btnCancel"));
        EngineHost.Frame();
        Assert.False(WelveVo.Table_UserCarColor.GetCarColorUnlockState(1, 2));
        Assert.Equal(1, PlayerPrefs.GetInt("USERCARPAINTCOLORID_1"));
        Assert.True(Active("uiCarShow"));
    }

    [Fact]
    public void ChooseAZoneAndDrive()
    {
        TestEnv.Fresh();
        // A phone whose numbers take a decimal comma reads the data files as any other does.
        CultureInfo culture = CultureInfo.CurrentCulture, comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        comma.NumberFormat.NumberDecimalSeparator = ",";
        CultureInfo.CurrentCulture = comma;
        TestEnv.StartGame();
        // The culture is put back right after start-up, so only the loading of the data files runs
        // under the comma.
        CultureInfo.CurrentCulture = culture;
        // Both 0.5 and 0.8 must come out of the data files as dot decimals even though the culture
        // in force while loading used a comma.
        Assert.Equal(new Vector3(50f, 0.5f, 25f), TreasureBoxPointsData.GetTreasureBoxPoints_CityData()[0].position);
        Assert.Equal(0.8f, WelveVo.Table_CarColor.QueryRow(1, 1).glossiness);
        GameDataSetting.ISGameDataSetting = true;
        List<string> loaded = new List<string>();
        // The original scene builder is kept so it can be wrapped and later put back.
        var build = EngineHost.SceneBuilder;
        Host.Run(new[] { "scene", "Main", "frames", "2", "click", "btnStart", "click", "uiCarShow/btnStart", "click", "Garage_03" }, new StringWriter());
        Assert.Equal(3, PlayerPrefs.GetInt("CURRENTGARAGEID"));
        Assert.Equal("Frame_02", Sprite("Garage_03"));
        // The wrapper is installed only after the garage tap, so it records just the scenes loaded
        // by the drive button, and it still builds each one through the original builder.
        EngineHost.SceneBuilder = name => { loaded.Add(name); return build(name); };
        UICamera.Click(Find("btnDriveTraffic"));
        // At most 600 frames are stepped, stopping as soon as Seaport has been built.
        for (int i = 0; i < 600 && !loaded.Contains("Seaport"); i++) EngineHost.Frame();
        EngineHost.SceneBuilder = build;
        // Garage 3 leads through the loading scene to Seaport, and to no other scene.
        Assert.Equal(new[] { SceneLoadingManage.Loading, "Seaport" }, loaded.ToArray());
        Assert.Equal(new Vector3(0f, 0.5f, 0f), GarageManage.CurrentGarage.originPosition);
        // Two more frames let the achievement check for entering Seaport run.
        EngineHost.Frame(); EngineHost.Frame();
        Assert.True(AchievementManage.CheckDetectCompleteState(AchievementDetectType.FirstEnterSeaport));
    }

    [Fact]
    public void ShopTabsGoldForDiamondsAndRefusedDiamondPack()
    {
        // The first shop of the day shows the flash sale first; closing it opens the shop.
        Play(null, "click", "btnDiamond", "click", "uiFlashSale/btnExit");
        Assert.True(Active("uiDiamond"));
        Assert.Equal("Shop_tab1", Sprite("btnDiamondTab"));
        // The first tap opens the diamond tab; the gold tab then replaces it.
        Play(null, "click", "btnDiamond", "click", "uiFlashSale/btnExit", "click", "btnGoldTab");
        Assert.True(Active("uiGold"));
        Assert.False(Active("uiDiamond"));

        // The player starts with 100 diamonds, buys Gold_01, then taps the store-only diamond pack
        // Diamond_01.
        Play(new Dictionary<string, int> { { "DIAMONDNUM", 100 } }, "click", "btnGold", "click", "uiFlashSale/btnExit", "click", "Gold_01", "click", "btnDiamondTab", "click", "Diamond_01");
        // Gold goes from 3000 to 18000, as the 15000 effect label shows, and diamonds go from 100
        // to 50. The diamond pack adds nothing and removes nothing.
        Assert.Equal("18000", Label("goldNumLable"));
        Assert.Equal("50", Label("diamondNumLable"));
        Assert.Equal("+ X 15000", Label("uiEffectGetShow/labNumber"));
        Assert.Equal(50, PlayerPrefs.GetInt("DIAMONDNUM"));
    }

    [Fact]
    public void ExitPromptBackAndQuit()
    {
        Play(null, "key", "Escape");
        Assert.True(Active("uiExit/other"));
        // The extra second lets the prompt finish closing before its state is read.
        Play(null, "key", "Escape", "click", "uiExit/btnBack", "seconds", "1");
        Assert.False(Active("uiExit"));
        Assert.True(Active("UIMain"));
        Play(null, "key", "Escape", "click", "uiExit/btnConfirm");
        Assert.True(EngineHost.QuitRequested);
    }

    [Fact]
    public void MoreGamesHidesItsSign()
    {
        // With no commands the run only opens Main, which shows the sign on the more-games button.
        Play(null);
        Assert.True(Active("UIMoreGame/sgin"));
        // One tap hides the sign and stores 0 in MOREGAMESTATE.
        Play(null, "click", "UIMoreGame");
        Assert.False(Active("UIMoreGame/sgin"));
        Assert.Equal(0, PlayerPrefs.GetInt("MOREGAMESTATE"));
    }

    // A menu button's swing starts from its rest angle on a press; a looping scale effect, once
    // stopped, keeps its end scale.
    [Fact]
    public void ButtonSwingAndScaleEffectStartAndStop()
    {
        TestEnv.Fresh();
        ButtonEffectAngle swing = null; SpecialEffectScale scale = null;
        EngineHost.BuildScene(() =>
        {
            // The swing effect is added to an object that also carries a UISprite.
            swing = Build.Add<ButtonEffectAngle>(Build.Add<UISprite>(Build.Obj("btnSwing")).gameObject);
            scale = Build.Add<SpecialEffectScale>(Build.Obj("scale"));
        });
        swing.toEulerAngles = new Vector3(0, 0, 30);
        scale.effectType = SpecialEffectScale.EffectType.Loop;
        scale.toScale = Vector3.one;
        // Five frames let both effects run before the press and the stop.
        for (int i = 0; i < 5; i++) EngineHost.Frame();
        UICamera.Press(swing.gameObject, true);
        scale.StopEffect();
        for (int i = 0; i < 5; i++) EngineHost.Frame();
        // After the press the swing restarts from its rest angle of 0 toward 30, so five frames
        // later z has moved but has not gone past 15.
        Assert.InRange(swing.transform.localEulerAngles.z, 1f, 15f);
        // The stopped loop keeps toScale, here Vector3.one.
        Assert.Equal(Vector3.one, scale.transform.localScale);
    }

    [Fact]
    public void AchievementsPanelAndClaim()
    {
        // A completed achievement 31 is listed first in the grid, and its status label shows the
        // goal reached.
        Play(new Dictionary<string, int> { { "ACHIEVEMENTCOMPLETESTATE31", 1 } }, "click", "btnAchievement");
        Assert.True(Active("m_uiAchievement"));
        Assert.Equal("Achievement_31", Find("m_uiGrid").transform.GetChild(0).name);
        Assert.Equal("10000/10000", Label("Achievement_31/lab_status"));
        // Claiming it stores 1 in ACHIEVEMENTGETSTATE31 and pays 5 car points of type 2.
        Play(new Dictionary<string, int> { { "ACHIEVEMENTCOMPLETESTATE31", 1 } }, "click", "btnAchievement", "click", "Achievement_31/btnReward");
        Assert.Equal(1, PlayerPrefs.GetInt("ACHIEVEMENTGETSTATE31"));
        Assert.Equal(5, PlayerPrefs.GetInt("CARTYPEPOINTS_2"));
        Assert.Equal("+ X 5", Label("uiEffectGetShow/labNumber"));
        // The reward button is tapped twice, yet gold ends at 3500: the starting 3000 plus a
        // single 500, so the reward is paid once.
        Play(new Dictionary<string, int> { { "ACHIEVEMENTCOMPLETESTATE1", 1 } }, "click", "btnAchievement", "click", "Achievement_01/btnReward", "click", "Achievement_01/btnReward");
        Assert.Equal(3500, PlayerPrefs.GetInt("GOLDNUM"));
    }
}
