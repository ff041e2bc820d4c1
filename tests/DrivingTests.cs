/*
 * Each test runs the game through TestEnv.Play with stored settings and a script of host commands,
 * then checks the scene, HUD labels, physics and saved PlayerPrefs counters. Drive puts one frame,
 * a City load and three frames ahead of every script and keeps the printed result in a static
 * field that the asserts search. Later steps click, press or collide through the host directly and
 * then advance with EngineHost.Frame. Helpers find objects by path, read label text, and reach the
 * player car through the first CarControl in the scene.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The driving scenes through the host: the game starts, City loads with the chosen car, and the
// player drives, uses the HUD, picks up and opens a treasure box, spins the daily wheel and plays
// the small games. The tutorial is set as finished (it turns off traffic and small games).
public class DrivingTests
{
    /// <summary>
    /// This is the name the spawned player car has as a clone; the collide and trigger commands
    /// address it by this name.
    /// </summary>
    const string Car = "PlayerCar_01(Clone)";
    /// <summary>
    /// This is the Trial checkpoint path without its last digit; the tests append 1, 2 or 3 to name
    /// each point.
    /// </summary>
    const string TrialPoints = "Trial/SmallGameEntity_Trial/TrialPlayerPathPionts/Point_00";

    /// <summary>
    /// This holds the output of the last Drive only. Each call overwrites it, so asserts must read
    /// it before the next Drive.
    /// </summary>
    static string output;

    static void Drive(params string[] commands)
    {
        // The array has room for the five fixed entries plus the test's own commands. With no
        // arguments, as in the rating test, only the start-up sequence runs.
        string[] all = new string[commands.Length + 5];
        new[] { "frames", "1", "scene", "City", "frames 3" }.CopyTo(all, 0);
        commands.CopyTo(all, 5);
        // The 100 diamonds set here are the starting figure that the diamond and wallet asserts
        // work from, for example 100 - 96 after the paid box.
        output = TestEnv.Play(new Dictionary<string, int> { { "TUTORIALOPERATIONSTATE", 0 }, { "TUTORIALPURCHASESTATE", 1 }, { "DIAMONDNUM", 100 } }, all);
    }

    static string Label(string path)
    {
        return TestEnv.Find(path).GetComponent<UILabel>().text;
    }

    // The diamonds that the opened box's gifts added.
    static int GiftDiamonds()
    {
        // Only money gifts paid in diamonds count. Gold and other gifts add nothing, so gifts of 5
        // and 10 diamonds give 15, and no diamond gift gives 0.
        int giftDiamonds = 0;
        foreach (TreasureBoxGiftStruct gift in TreasureBoxOpenManage.GetListTreasureBoxGifts())
            if (gift.giftType == GiftType.Money && gift.moneyType == MoneyType.Diamond) giftDiamonds += gift.moneyNum;
        return giftDiamonds;
    }

    static CarControl PlayerCar()
    {
        // The car is looked up anew on every call rather than kept, so a helper always reads the
        // car in the current scene.
        return UnityEngine.Object.FindObjectOfType<CarControl>();
    }

    // The player's car's speed along its heading (negative while it goes back).
    static float ForwardSpeed()
    {
        // Projects the velocity onto the heading. Moving 5 m/s ahead gives 5, 2 m/s backwards
        // gives -2, and a purely sideways slide gives about 0.
        return Vector3.Dot(PlayerCar().GetComponent<Rigidbody>().velocity, PlayerCar().transform.forward);
    }

    // Whether the spray of a hit fire hydrant is heard.
    static bool HydrantSoundPlays()
    {
        return TestEnv.Find("Sound FireHydrant").GetComponent<AudioSource>().isPlaying;
    }

    [Fact]
    public void CityShowsTheHudForTheChosenCar()
    {
        // The script only runs "show" after start-up, so the output lists the scene three frames
        // after City has loaded.
        Drive("show");
        Assert.Contains("PlayerCar_01(Clone)", output.ToString());
        // The HUD and the follow camera must each hold the very car found in the scene.
        Assert.Same(PlayerCar(), Singleton<UIPlay>.Instance.m_carControl);
        Assert.Same(PlayerCar(), Singleton<CamCarControl>.Instance.car_CarControl);
        // The speedometer reads 0 while the car stands still at the start.
        Assert.Equal("0", Label("uiPlaySpeedShow/lab_maxSpeed"));
        Assert.False(HydrantSoundPlays());
        // No small game is offered away from an entrance; the outside view shows the body, not the interior.
        Assert.DoesNotContain("uiPlaySmallGame", output);
        Assert.DoesNotContain("interiorCar", output);
    }

    [Fact]
    public void ThrottleAndSteerMoveTheCarAndTheSpeedometer()
    {
        // Forward and right are held together for 3 s, which is 150 frames of 0.02 s.
        Drive("press btnMoveForward", "press btnRight", "seconds 3");
        CarControl car = PlayerCar();
        Assert.True(car.carWheelFL.getWheelCollider().motorTorque > 0f);
        Assert.True(car.carWheelFR.getWheelCollider().steerAngle > 0f);
        int kmh = int.Parse(Label("uiPlaySpeedShow/lab_maxSpeed"));
        // The label is m/s times 3.6, truncated; for example, 10.4 m/s shows 37. The tolerance of
        // 1 allows for the label being drawn before the final velocity is read.
        Assert.Equal((int)(car.GetComponent<Rigidbody>().velocity.magnitude * 3.6f), kmh, 1f);
        Assert.Equal("1", Label("uiPlaySpeedShow/lab_gearNum"));
        // Steering at speed for those 3 s is enough to earn the first-drift achievement, whose
        // text the banner shows.
        Assert.Equal("Drift for the first time", Label("uiEffectAchievement/lab_AchievementInfo"));
    }

    [Fact]
    public void ReverseAndHandbrakeBrakeTheWheels()
    {
        // The held brake stops the car, then takes it back in reverse.
        Drive("press btnMoveForward", "seconds 4", "release btnMoveForward", "press btnMoveBack", "seconds 4", "show uiPlaySpeedShow");
        // The gear label switches to R once the car moves backwards under the held back button.
        Assert.Contains("lab_gearNum \"R\"", output.ToString());
        Assert.True(PlayerCar().carWheelFL.getWheelCollider().motorTorque < 0f);
        // The car must be below -3 m/s along its heading, which means clearly reversing, not just
        // stopped.
        Assert.True(ForwardSpeed() < -3f);
        // Braking through the last half metre a second stops the car; it is not thrown back.
        Drive("press btnMoveForward", "seconds 1", "release btnMoveForward", "press btnMoveBack");
        // 45 frames are 0.9 s. The speed is checked every frame, not only at the end, so a single
        // backward jolt past -0.5 m/s fails the test.
        for (int i = 0; i < 45; i++) { EngineHost.Frame(); Assert.True(ForwardSpeed() > -0.5f); }
        Drive("press btnMoveForward", "seconds 2", "release btnMoveForward", "press btnHandBrake", "frames 5");
        // The handbrake acts on the rear wheels; the rear-left wheel must carry brake torque after
        // 5 frames.
        Assert.True(PlayerCar().carWheelBL.getWheelCollider().brakeTorque > 0f);
    }

    [Fact]
    public void DrivingAidsCameraLookAroundAndLightsToggle()
    {
        // One click each on ESP, TC and ABS must leave all three off. "show btnCarESP" runs while
        // the joystick is still pressed, so its state is printed during the look-around.
        Drive("click btnCarESP", "click btnCarTC", "click btnCarABS", "click btnSwtichCamera", "click btnForwardLight", "press btnJoyStick", "frames 2", "show btnCarESP",
            "release btnJoyStick");
        CarControl car = PlayerCar();
        Assert.False(car.GetComponent<CarSetting>().getCarESP());
        Assert.False(car.GetComponent<CarSetting>().getCarTC());
        Assert.False(car.GetComponent<CarSetting>().getCarABS());
        // The ESP button's sprite is named in the printed state.
        Assert.Contains("state [8_esp_3]", output.ToString());
        // The look-around took the joystick and gave back the view chosen before it.
        Assert.NotNull(car.GetComponentInChildren<CarCameraAround>().joyStick);
        // The camera is back on LockBack after the joystick is released.
        Assert.Equal(CarCameraType.LockBack, car.GetComponent<CarCamera>().carCameraType);
        // One click on the forward-light button turns the lights on.
        Assert.Equal(CarLights.CarLightState.ON, car.m_carLights.forwardLightsState);
    }

    [Fact]
    public void TrailerLiftsAndRepairFollowsACollision()
    {
        // Each collide command names the car and the object it strikes. The two hits should each
        // be counted once, under the hydrant and telegraph-pole keys.
        Drive("click btnTrailer", "collide " + Car + " StreetProps/FireHydrant 10", "collide " + Car + " StreetProps/StreetLight 10");
        // The trailer button has lifted the car above 2 m.
        Assert.True(PlayerCar().transform.position.y > 2f);
        Assert.Equal(1, PlayerPrefs.GetInt("HITFIREHYDRANTNUM"));
        Assert.Equal(1, PlayerPrefs.GetInt("HITTELEGRAPHPOLENUM"));
        EngineHost.Frame();
        // The hydrant sound is checked only after one more frame has run following the hits.
        Assert.True(HydrantSoundPlays());
        // A hit on the body's front right corner dents it inward; the repair takes the dent out in 20 s.
        CarControl car = PlayerCar();
        Mesh body = car.GetComponent<CarDamage>().DeformMeshes[0].mesh;
        // The vertices are kept here as the undamaged shape for the dent and repair checks.
        Vector3[] whole = body.vertices;
        GameObject hydrant = TestEnv.Find("StreetProps/FireHydrant");
        // Sets the car at the hydrant's position plus (-2, 1.5, -4.5). The hydrant therefore lies
        // 2 along +x, 1.5 below and 4.5 along +z from the car, where the hit lands on the body's
        // corner.
        car.transform.position = hydrant.transform.position - new Vector3(2f, -1.5f, 4.5f);
        EngineHost.SendCollision(car.gameObject, hydrant, 10f);
        // Vertex 5 has moved nearer the mesh origin, so the body is dented inward there.
        Assert.True(body.vertices[5].magnitude < whole[5].magnitude);
        UICamera.Click(TestEnv.Find("btnRepair"));
        // 1050 frames of 0.02 s are 21 s, just past the 20 s repair.
        for (int i = 0; i < 1050; i++) EngineHost.Frame();
        // The arrays are compared through Vector3.Equals, which here uses the approximate ==, so
        // float leftovers of the repair smaller than that tolerance still pass.
        Assert.Equal(whole, body.vertices);
        // After the repair, the hydrant's spray is no longer heard.
        Assert.False(HydrantSoundPlays());
    }

    [Fact]
    public void PauseResumesAndGoesBackToTheMenu()
    {
        // The script pauses, shows the pause menu, continues, opens the map with the listener
        // button and leaves it with Escape, each step followed by two frames.
        Drive("press btnMoveForward", "seconds 1", "click btnPause", "frames 2", "show UIPause", "click UIPause/btnContinue", "frames 2",
            "click btnListener", "frames 2", "show UIMap", "key Escape", "frames 2");
        // The printed pause menu carries this back-button text.
        Assert.Contains("label \"BACK TO MENU\"", output.ToString());
        Assert.Contains("btnMusic [6_on]", output.ToString());
        Assert.Contains("btnSteerButton [6_zy2_96x80]", output.ToString());
        Assert.Contains("lvBaoXiang_Dian", output.ToString());
        // The car still moves faster than 1 m/s afterwards, so pausing and resuming did not stop
        // it.
        Assert.True(PlayerCar().GetComponent<Rigidbody>().velocity.magnitude > 1f);
        // The back button in the pause menu leads to the main menu scene, and 10 s cover its
        // loading.
        Drive("click btnPause", "frames 2", "click UIPause/btnBack", "seconds 10");
        Assert.Equal(SceneLoadingManage.Main, Application.loadedLevelName);
    }

    [Fact]
    public void TheSeaPutsTheCarBackOnTheNearestResetPoint()
    {
        // Seaport is loaded over the start-up scene. The car drives for 1 s and is then dropped
        // into the Sea trigger.
        Drive("scene Seaport", "frames 3", "press btnMoveForward", "seconds 1", "release btnMoveForward", "trigger Sea " + Car);
        CarControl car = PlayerCar();
        // The nearest reset point in Seaport is at (0, 0.5, 0), and the car must end within 0.1 of
        // it.
        Assert.True(Vector3.Distance(new Vector3(0f, 0.5f, 0f), car.transform.position) < 0.1f);
        // Falling into the sea turns on the water screen effect.
        Assert.True(Singleton<UIEffect>.Instance.uiEffectWater.gameObject.activeSelf);
        // With no point left, the car goes to the points' own place.
        IntoSeaResetPoint reset = Singleton<IntoSeaResetPoint>.Instance;
        // The points are destroyed at once, so Refresh sees an empty list.
        foreach (Transform point in reset.list_Points) UnityEngine.Object.DestroyImmediate(point.gameObject);
        reset.Refresh();
        reset.transform.position = new Vector3(5f, 1f, 5f);
        EngineHost.SendTrigger(TestEnv.Find("Sea"), car.gameObject, true);
        // With the list empty, the car goes to the reset object's own position, moved to (5, 1, 5)
        // just before.
        Assert.True(Vector3.Distance(reset.transform.position, car.transform.position) < 0.1f);
    }

    [Fact]
    public void TreasureBoxIsPickedUpTimedSpedUpAndOpened()
    {
        // The red box takes 8 h: the video skips 4 h, diamonds the rest. Before it is on the timer, neither is offered.
        Drive("trigger TreasureBox_Red(Clone) " + Car, "frames 60", "click btnTreasureBox", "frames 2", "click btnUseDiamond", "click UITreasureBoxFreeMovieAds",
            "click TreasureBox_1", "frames 2",
            "click UITreasureBoxFreeMovieAds", "frames 2", "click btnUseDiamond", "frames 2", "click btnOpen", "seconds 3", "show UITreasureBoxOpen");
        // Driving through the red box counts one box picked up.
        Assert.Equal(1, PlayerPrefs.GetInt("ACQUIRETREASUREBOXNUM"));
        // 4 h were left after the video: (3 whole hours + 1) x 12 diamonds; a gift may add some.
        Assert.Equal(100 - 4 * 12 + GiftDiamonds(), PlayerPrefs.GetInt("DIAMONDNUM"));
        // Once the box is opened, CURRENTTREASUREBOX is back to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("CURRENTTREASUREBOX"));
        // Opening the box shows at least one gift.
        Assert.Contains("TreasureBoxGift(Clone)", output.ToString());
    }

    [Fact]
    public void DailyWheelGivesItsGift()
    {
        // The gift button is used after 61 s of play, and 8 s let the wheel finish before the
        // reward panel is printed.
        Drive("seconds 61", "click btnDailyGift", "frames 2", "click btnGoodLuck", "seconds 8", "show m_uiDailyReward");
        // The reward reads "X " followed by a number.
        Assert.Matches("labRewardInfo \"X [0-9]+\"", output.ToString());
        Assert.Equal(1, PlayerPrefs.GetInt("OPENDAILYGIFTTIMES"));
        // A new player's 3000 gold and the 100 diamonds, then the gift shown.
        Assert.Equal(3000 + 100 + int.Parse(Label("m_uiDailyReward/labRewardInfo").Substring(2)), ManagersTests.Wallet());
        // After one spin, the button is disabled, the gift is no longer available, and the wait
        // moves on to the second entry of WaitOpenGiftTime.
        Assert.False(TestEnv.Find("btnGoodLuck").GetComponent<UIButton>().isEnabled);
        Assert.False(DailyGiftManage.GetDailyGiftEnableState());
        Assert.Equal(DailyGiftManage.WaitOpenGiftTime[1], DailyGiftManage.GetCurrentWaitOpenGiftTime());
    }

    [Fact]
    public void DestructionIsWonByKnockingTheCratesDown()
    {
        // The entrance trigger and Start begin the game, and the 4 s cover the countdown. Three
        // crate hits follow, then 60 s so the game ends before the decision panel is printed.
        Drive("trigger Destruction/m_entrance " + Car, "click uiPlaySmallGame/normal/btnStart", "seconds 4",
            "collide " + Car + " Crate_1 10", "collide " + Car + " Crate_2 10", "collide " + Car + " Crate_3 10", "seconds 60",
            "show UISmallGameDecision", "click UISmallGameDecision/btnExit", "frames 2");
        Assert.Contains("labResult \"SUCCESS\"", output.ToString());
        Assert.Contains("labScore \"3\"", output.ToString());
        // Destruction1 keeps the score of 3, and the completion counter rises to 1.
        Assert.Equal(3, PlayerPrefs.GetInt("Destruction1"));
        Assert.Equal(1, PlayerPrefs.GetInt("COMPLETEDESTRUTIONNUM"));
    }

    [Fact]
    public void DestructionIsLostWhenTimeRunsOut()
    {
        // Without any crate hits, 65 s run past the countdown and the game time, and the result is
        // FAIL.
        Drive("trigger Destruction/m_entrance " + Car, "click uiPlaySmallGame/normal/btnStart", "seconds 65");
        Assert.Equal("FAIL", Label("UISmallGameDecision/labResult"));
    }

    [Fact]
    public void TrialIsWonAtTheLastCheckpointAndKeepsItsTime()
    {
        // After the countdown, the car triggers checkpoints 1, 2 and 3 in order, with no time
        // between them.
        Drive("trigger Trial/m_entrance " + Car, "click uiPlaySmallGame/normal/btnStart", "seconds 4",
            "trigger " + Car + " " + TrialPoints + "1", "trigger " + Car + " " + TrialPoints + "2", "trigger " + Car + " " + TrialPoints + "3", "frames 2",
            "show UISmallGameDecision", "click UISmallGameDecision/btnExit", "frames 2");
        Assert.Contains("labResult \"SUCCESS\"", output.ToString());
        // The triggers came within a few frames, so the kept time is under 2 s.
        Assert.True(PlayerPrefs.GetFloat("Trial1") < 2f);
        // After leaving the game, the player's car is active again.
        Assert.True(Singleton<GameControl>.Instance.currentCarControl.gameObject.activeSelf);

        // A tow puts the car back on the road at the last checkpoint, with a white flash that goes out.
        Drive("trigger Trial/m_entrance " + Car, "click uiPlaySmallGame/normal/btnStart", "seconds 4", "trigger " + Car + " " + TrialPoints + "1", "click btnTrailer",
            "show UIEffect", "seconds 1");
        // The car must sit on checkpoint 1, the second list entry, the last one it passed. == is
        // approximate here.
        Assert.Equal(SmallGameControl.GetCurrentTrialPlayerPathPionts().list_Points[1].transform.position, PlayerCar().transform.position);
        Assert.Contains("uiEffectWhite", output);
        // The white flash is named in the printed effect panel but is inactive again after 1 s.
        Assert.False(TestEnv.Find("uiEffectWhite").activeSelf);
    }

    [Fact]
    public void SafeDrivingIsWonAtTheLastCheckpointWithHitsToSpare()
    {
        // This is the checkpoint path of Safe Driving without its last digit.
        string points = "SafeDriving/SmallGameEntity_SafeDriving/TrialPlayerPathPionts/Point_00";
        // One crate hit still leaves hits to spare, and passing all three checkpoints wins.
        Drive("trigger SafeDriving/m_entrance " + Car, "click uiPlaySmallGame/normal/btnStart", "seconds 4", "collide " + Car + " Crate_1 10", "seconds 1",
            "trigger " + Car + " " + points + "1", "trigger " + Car + " " + points + "2", "trigger " + Car + " " + points + "3", "frames 2");
        Assert.Equal("SUCCESS", Label("UISmallGameDecision/labResult"));
        // A win raises the Safe Driving completion counter to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("COMPLETESAFEDRIVINGNUM"));
    }

    [Fact]
    public void SafeDrivingIsLostAfterTooManyHits()
    {
        // Two street-prop hits, each followed by a second of play.
        string[] hits = { "collide " + Car + " StreetProps/FireHydrant 10", "seconds 1", "collide " + Car + " StreetProps/StreetLight 10", "seconds 1" };
        Drive("trigger SafeDriving/m_entrance " + Car, "click uiPlaySmallGame/normal/btnStart", "seconds 4", hits[0], hits[1], hits[2], hits[3],
            "show uiPlaySafeDriving", "collide " + Car + " Crate_1 10", "seconds 1", "collide " + Car + " Crate_2 10", "seconds 1", "collide " + Car + " Crate_3 10", "frames 2");
        // Two hits leave 3 to spare. The three crate hits then use them up, so the game is lost.
        Assert.Contains("labRemainToHit \"3\"", output.ToString());
        Assert.Equal("FAIL", Label("UISmallGameDecision/labResult"));
    }

    [Fact]
    public void TiltSteersInTheTiltMode()
    {
        // The pause menu switches steering to the tilt mode. Then a tilt of 0.5 is held for 1 s.
        Drive("click btnPause", "frames 2", "click UIPause/btnAcceleration", "click UIPause/btnContinue", "tilt 0.5", "seconds 1");
        // The chosen mode is saved as its CarSteerInputType number.
        Assert.Equal((int)CarSteerInputType.Acceleration, PlayerPrefs.GetInt("CARSTEERINPUTTYPE"));
        // The tilt turns the front wheels like pressing right.
        Assert.True(PlayerCar().carWheelFR.getWheelCollider().steerAngle > 0f);
    }

    // The red box for 96 diamonds (8 h x 12) opens at once as the gold box; a player short of it gets nothing.
    [Fact]
    public void PaidBoxBoughtWithDiamondsOrRefusedWhenShort()
    {
        // Pay opens the purchase offer, and the diamond button buys the box.
        Drive("click btnTreasureBox", "frames 2", "click btnPay", "frames 2", "click btnPurchaseDiamond", "frames 2", "show UITreasureBoxOpen");
        // 96 diamonds are taken from 100, and any diamond gift in the box is added back.
        Assert.Equal(100 - 96 + GiftDiamonds(), PlayerPrefs.GetInt("DIAMONDNUM"));
        // The bought box is shown with the gold box texture.
        Assert.Contains("textureTreasure [Box_gold]", output.ToString());

        // Takes away the current balance minus 95, leaving exactly 95, which is one short of 96.
        PlayerPossessData.ReduceMoneyNum(MoneyType.Diamond, PlayerPossessData.GetMoneyNum(MoneyType.Diamond) - 95);
        int gold = PlayerPossessData.GetMoneyNum(MoneyType.Gold);
        // The purchase is tried again by hand, then one frame runs.
        UICamera.Click(TestEnv.Find("btnPurchaseDiamond"));
        EngineHost.Frame();
        Assert.Equal(95, PlayerPrefs.GetInt("DIAMONDNUM"));
        // Neither diamonds nor gold change when the player is short.
        Assert.Equal(gold, PlayerPossessData.GetMoneyNum(MoneyType.Gold));
    }

    // The rating popup (the tutorial's end opens it) swallows the back key; Rate closes it and counts the tutorial done.
    [Fact]
    public void RatingPopupKeepsTheBackKeyAndRateClosesIt()
    {
        // Only the start-up sequence runs, so the rating popup is opened directly on the City
        // scene.
        Drive();
        SpecialEffectControl.SetActive(Singleton<UIControl>.Instance.uiRating.gameObject, true);
        GameObject rating = TestEnv.Find("UIRating");
        // Escape is held for one frame and then released.
        Input.SetKeyDown(KeyCode.Escape);
        EngineHost.Frame();
        Input.SetKeyUp(KeyCode.Escape);
        // The popup is still open after the back key.
        Assert.True(rating.activeSelf);
        UICamera.Click(TestEnv.Find("UIRating/btnRate"));
        EngineHost.Frame();
        Assert.False(rating.activeSelf);
        // Rate completes the teaching achievement as well as closing the popup.
        Assert.True(AchievementManage.CheckDetectCompleteState(AchievementDetectType.CompleteTeaching));
    }

    [Fact]
    public void ATreeShakesAndComesBackAndCratesFallLooseUntilTheCarIsAway()
    {
        // The car triggers the tree and the first box, and the effect controller is printed two
        // frames later.
        Drive("trigger StreetProps/Tree " + Car, "trigger Box_1 " + Car, "frames 2", "show SenceEffectControl");
        // The tree effect is spawned as a clone.
        Assert.Contains("Tree_BJ(Clone)", output.ToString());
        GameObject tree = TestEnv.Find("StreetProps/Tree"), box = TestEnv.Find("Box_2");
        // The real tree is hidden while its effect plays.
        Assert.False(tree.activeSelf);
        // Box_2 has turned into a loose physics body that is no longer a trigger.
        Assert.NotNull(box.GetComponent<Rigidbody>());
        Assert.False(box.GetComponent<Collider>().isTrigger);
        EngineHost.Frame();
        // 1051 frames are about 21 s, enough for both the tree and the crates to return.
        for (int i = 0; i < 1050; i++) EngineHost.Frame();
        Assert.True(tree.activeSelf);
        // The crate has lost its rigidbody and is a trigger again.
        Assert.Null(box.GetComponent<Rigidbody>());
        Assert.True(box.GetComponent<Collider>().isTrigger);
        // A sample tree without a trunk shakes its leaves alone.
        UnityEngine.Object.FindObjectOfType<TreeEffectControl>().prefabTreeSamples[0].treeTrunk = null;
        // The trigger is sent directly, and the trunkless sample still hides the tree.
        EngineHost.SendTrigger(tree, PlayerCar().gameObject, true);
        Assert.False(tree.activeSelf);
    }

    // A retry starts the small game again from the countdown, with the crates knocked before counting again.
    [Fact]
    public void RetryRestartsTheSmallGame()
    {
        // A first run with one hit times out. Retry then starts a second run, which gets three
        // hits.
        Drive("trigger Destruction/m_entrance " + Car, "click uiPlaySmallGame/normal/btnStart", "seconds 4", "collide " + Car + " Crate_1 10", "seconds 62",
            "click UISmallGameDecision/btnRetry", "frames 2", "show UISmallGameStart", "seconds 4",
            "collide " + Car + " Crate_1 10", "collide " + Car + " Crate_2 10", "collide " + Car + " Crate_3 10", "seconds 60");
        // After the retry, the countdown starts again from 3.
        Assert.Contains("labCountDown \"3\"", output.ToString());
        Assert.Equal("SUCCESS", Label("UISmallGameDecision/labResult"));
        // The score is 3, not 4, so the crate hit from before the retry is not carried over.
        Assert.Equal("3", Label("UISmallGameDecision/labScore"));
    }
}
