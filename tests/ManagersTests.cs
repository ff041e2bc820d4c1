/*
 * Checks the treasure box, video, daily bonus, daily gift, flash sale and achievement managers
 * through their own static state. Each test starts with TestEnv.Fresh and StartGame. It then calls
 * manager methods directly or builds a small scene with EngineHost.BuildScene and the Build
 * helpers, and drives it with triggers, collisions, UICamera clicks and frames. Wallet folds every
 * kind of reward into one number, so a test can compare totals taken before and after an action.
 * TreasurePanel and DailyGiftPanel build the minimal UI trees that those panels look up through
 * their parent UIControl.
 */
using UnityEngine;
using WelveVo;
using Xunit;

// The managers through the game's own scripts: treasure boxes (pick up, timer, diamonds,
// opening, video skip), the daily bonus, the daily gift wheel, the flash sale and a statistics
// achievement; then the rules they rest on.
public class ManagersTests
{
    // Unloads the test's scene, so that its scripts let go of the static listeners.
    static int Diamonds { get { return PlayerPossessData.GetMoneyNum(MoneyType.Diamond); } }
    /// <summary>
    /// Gold and Diamonds read the balance afresh at each use; they hold no state of their own.
    /// </summary>
    static int Gold { get { return PlayerPossessData.GetMoneyNum(MoneyType.Gold); } }

    // Everything a gift can add, summed: gold, diamonds, car points and technology points.
    internal static int Wallet()
    {
        // A single total shows that a gift was paid or refused, but not which kind of reward grew.
        int sum = Gold + Diamonds;
        for (int i = 1; i <= PlayerPossessData.CarTypeCount; i++) sum += PlayerPossessData.GetCarTypePoints(i);
        // Technology point kinds 1 to 3 are cast to the enum one by one.
        for (int i = 1; i <= 3; i++) sum += PlayerPossessData.GetTechnologyPoints((TechnologyPointType)i);
        return sum;
    }

    /// <summary>
    /// The object gets the named layer and a BoxCollider, so triggers and collisions can be sent
    /// with it as the other side.
    /// </summary>
    static GameObject Car(string layer)
    {
        GameObject car = new GameObject(layer);
        car.layer = LayerMask.NameToLayer(layer);
        car.AddComponent<BoxCollider>();
        return car;
    }

    /// <summary>
    /// The box is built inside BuildScene, always as a Green box.
    /// </summary>
    static TreasureBox Box(Vector3 position)
    {
        TreasureBox box = null;
        EngineHost.BuildScene(() =>
        {
            GameObject go = new GameObject("TreasureBox");
            go.transform.position = position;
            go.AddComponent<BoxCollider>();
            box = go.AddComponent<TreasureBox>();
            box.treasureBoxGrade = TreasureBoxGrade.Green;
        });
        return box;
    }

    // The driving scene's treasure panel: UIControl > UITreasureBox > UITreasureBoxFree with the
    // video button, the gift screen and the shop hidden, wired by the host's build rule.
    static UITreasureBoxFree TreasurePanel()
    {
        UITreasureBoxFree free = null;
        EngineHost.BuildScene(() =>
        {
            GameObject root = Build.Obj("UI Root");
            UIControl control = Build.Add<UIControl>(root);
            GameObject panel = Build.Obj("UITreasureBox", root.transform);
            Build.Add<UITreasureBox>(panel);
            // UIControl reaches the box panel through this field.
            control.uiTreasureBox = panel;
            free = Build.Child<UITreasureBoxFree>(panel.transform, "Free");
            GameObject ads = Build.Obj("btnSkipTime", free.transform);
            Build.Add<UISprite>(ads);
            Build.Add<UIButton>(ads);
            // The video button carries UISprite, UIButton and the movie ads script, which the
            // tests reach through free.
            free.m_uiTreasureBoxFreeMovieAds = Build.Add<UITreasureBoxFreeMovieAds>(ads);

            UITreasureBoxOpen open = Build.Child<UITreasureBoxOpen>(root.transform, "UITreasureBoxOpen");
            // The open panel starts hidden; opening a box is what shows it.
            open.gameObject.SetActive(false);
            control.uiTreasureBoxOpen = open;
            open.myScrollView = Build.Child<UIScrollView>(open.transform, "ScrollView");
            Build.Add<UIPanel>(open.myScrollView.gameObject);
            // Each gift shown on opening is built from this prefab, which has a drag, a pop effect
            // and the gift script.
            open.PrefabsTreasureBoxGift = EngineHost.BuildPrefab(() =>
            {
                GameObject gift = Build.Obj("Gift");
                Build.Add<UIDragScrollView>(gift);
                Build.Add<SpecialEffectPop>(gift);
                Build.Add<TreasureBoxGiftSingle>(gift);
                Build.Wire(new[] { gift }, new[] { gift });
                return gift;
            }).GetComponent<TreasureBoxGiftSingle>();

            control.uiShop = Build.Child<UIShop>(root.transform, "UIShop");
            // The shop starts hidden too; a diamond shortfall is what shows it.
            control.uiShop.gameObject.SetActive(false);
            Build.Wire(new[] { panel, open.gameObject, control.uiShop.gameObject }, new[] { root });
        });
        return free;
    }

    [Fact]
    public void APlayerCarPicksUpABoxIntoTheFirstSlotAndItsPointStaysEmpty()
    {
        TestEnv.Fresh(); TestEnv.StartGame();
        // The scene type is set to City so that the pickup is recorded against the city's box
        // points.
        GlobalData.SceneType = SceneType.City;
        TreasureBoxPointStruct point = TreasureBoxPointsData.GetTreasureBoxPoints_CityData()[0];
        TreasureBox box = Box(point.position);

        // A player car entering the box's trigger picks it up.
        EngineHost.SendTrigger(box.gameObject, Car("PlayerCar"), true);

        Assert.False(box.gameObject.activeSelf);
        Assert.Equal(TreasureBoxGrade.Green, TreasureBoxManage.m_treasureBoxs[0].grade);
        Assert.Equal(1, TreasureBoxManage.hasTreasureBoxNum);
        Assert.Equal(1, PlayerPrefs.GetInt("MYTREASUREBOX_1"));
        // The box's city point is marked as taken, both in memory and in the CITY_TREASUREBOXSTATE
        // pref.
        Assert.Equal(1, TreasureBoxBrithManage.city_TreasureBoxsState[0]);
        Assert.Equal(1, PlayerPrefs.GetInt("CITY_TREASUREBOXSTATE_" + point.pointID));
    }

    [Fact]
    public void ASlotClickPutsTheBoxOnItsTimer()
    {
        TestEnv.Fresh(); TestEnv.StartGame();
        TutorialManage.FinishTutorialOperation();
        TreasureBoxManage.AddMyTreasureBox(TreasureBoxGrade.Green, Vector3.zero, 1);
        UITreasureBoxFree free = TreasurePanel();

        // A tap on slot 0 moves its box onto the timer and empties the slot.
        free.OnClickTreasureBox(0);
        EngineHost.Frame();

        Assert.Equal(TreasureBoxGrade.Green, TreasureBoxManage.currentTreasureBox.grade);
        Assert.Equal(TreasureBoxGrade.NULL, TreasureBoxManage.m_treasureBoxs[0].grade);
        Assert.Equal(0, TreasureBoxManage.hasTreasureBoxNum);
        // A Green box waits 900 s, which the label shows as 00 : 14 or 15 minutes, and 12 diamonds
        // can skip it.
        Assert.InRange(TreasureBoxManage.GetTreasureBoxRemainTime(), 898, 900);
        Assert.False(TreasureBoxManage.IsCurrentTreasureBoxState);
        Assert.True(free.treasureNoNull.activeSelf);
        Assert.True(free.btnUseDiamond.gameObject.activeSelf);
        Assert.Matches(@"^00 : 1[45] : \d\d$", free.lab_OpenBoxTime.text);
        Assert.Equal("X 12", free.lab_DiamondConsume.text);
    }

    [Fact]
    public void DiamondsSpeedUpTheTimerAndTooFewOpenTheShopInstead()
    {
        TestEnv.Fresh(); TestEnv.StartGame();
        TutorialManage.FinishTutorialOperation();
        // A Yellow box waits 3 h, or 10800 s.
        TreasureBoxManage.SetCurrentTreasureBox(TreasureBoxGrade.Yellow);
        UITreasureBoxFree free = TreasurePanel();
        UIControl control = free.GetComponentInParent<UIControl>();
        Assert.Equal(20, Diamonds);

        // Skipping 3 h costs 36 diamonds, more than the 20 held, so nothing is spent and the shop
        // opens on its diamond tab in place of the box panel.
        UICamera.Click(free.btnUseDiamond.gameObject);   // 3 h cost 36
        Assert.Equal(20, Diamonds);
        Assert.InRange(TreasureBoxManage.GetTreasureBoxRemainTime(), 10798, 10800);
        Assert.True(control.uiShop.gameObject.activeSelf);
        Assert.Equal(MoneyType.Diamond, UIShop.moneyType);
        Assert.False(control.uiTreasureBox.activeSelf);

        // Adding 16 brings the balance to exactly 36. createTreasureBox shows the box panel again,
        // and the second tap spends every diamond, leaving the box ready at 0 s.
        PlayerPossessData.AddMoneyNum(MoneyType.Diamond, 16);
        control.createTreasureBox();
        UICamera.Click(free.btnUseDiamond.gameObject);
        Assert.Equal(0, Diamonds);
        Assert.Equal(0, TreasureBoxManage.GetTreasureBoxRemainTime());
        Assert.True(TreasureBoxManage.IsCurrentTreasureBoxState);
    }

    [Fact]
    public void OpeningAReadyBoxPutsItsGiftsInTheWalletAndShowsThem()
    {
        TestEnv.Fresh(); TestEnv.StartGame();
        TreasureBoxManage.SetCurrentTreasureBox(TreasureBoxGrade.Green);
        // Taking off the whole Green time leaves the box ready at once.
        TreasureBoxManage.ReduceTreasureBoxTime(TreasureBoxManage.GreenTreasureBoxTime);
        UITreasureBoxFree free = TreasurePanel();
        UITreasureBoxOpen open = free.GetComponentInParent<UIControl>().uiTreasureBoxOpen;
        // One frame lets the panel show "Ready" and the tap hint.
        EngineHost.Frame();
        Assert.Equal("Ready", free.lab_OpenBoxTime.text);
        Assert.True(free.lab_TapToOpen.gameObject.activeSelf);
        int wallet = Wallet();

        UICamera.Click(free.btnOpen.gameObject);

        var gifts = TreasureBoxOpenManage.GetListTreasureBoxGifts();
        Assert.Equal(GreenGiftData.GiftCounts, gifts.Count);
        int added = 0;
        // The sum of money, car points and technology points over all the gifts must equal the
        // growth of Wallet.
        foreach (TreasureBoxGiftStruct g in gifts) added += g.moneyNum + g.carPointNum + g.technologyPointNum;
        Assert.Equal(wallet + added, Wallet());
        Assert.Equal(TreasureBoxGrade.NULL, TreasureBoxManage.currentTreasureBox.grade);
        Assert.Equal(0, PlayerPrefs.GetInt("CURRENTTREASUREBOX"));
        Assert.True(free.treasureNull.activeSelf);
        Assert.True(open.gameObject.activeSelf);
        // Up to 300 frames are stepped until the continue button shows, by which time the grid
        // holds one child per gift.
        for (int i = 0; i < 300 && !open.btnContinue.gameObject.activeSelf; i++) EngineHost.Frame();
        Assert.True(open.btnContinue.gameObject.activeSelf);
        Assert.Equal(gifts.Count, open.m_uiGrid.transform.childCount);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void AWatchedVideoSkipsFourHoursAndStartsTheCooldown()
    {
        TestEnv.Fresh(); TestEnv.StartGame();
        TutorialManage.FinishTutorialOperation();
        // A Red box waits 8 h.
        TreasureBoxManage.SetCurrentTreasureBox(TreasureBoxGrade.Red);
        UITreasureBoxFreeMovieAds ads = TreasurePanel().m_uiTreasureBoxFreeMovieAds;
        EngineHost.Frame();
        Assert.True(ads.btnSkipTime.isEnabled);
        Assert.Equal("SKIP 4H", ads.lab_AdMovieHint.text);

        // A watched video skips 4 h, from 28800 s to 14400 s, and starts a 1800 s cooldown, which
        // the label counts down from 30 : 00.
        UICamera.Click(ads.gameObject);
        EngineHost.Frame();

        Assert.InRange(TreasureBoxManage.GetTreasureBoxRemainTime(), 14398, 14400);
        Assert.False(MovieAdsManage.IsReadyPlayNextMovie());
        Assert.InRange(MovieAdsManage.GetRemindTime(), 1798, 1800);
        Assert.True(PlayerPrefs.HasKey("LASTPLAYMOVIETIME"));
        Assert.False(ads.btnSkipTime.isEnabled);
        Assert.Matches(@"^(30 : 00|29 : 5\d)$", ads.lab_AdMovieHint.text);
    }

    [Fact]
    public void TheDailyBonusIsPaidOnANewDayAndNotTwiceTheSameDay()
    {
        TestEnv.Fresh(); TestEnv.StartGame();
        // On a first start there is no bonus to count.
        Assert.Equal(-1, TimeManage.GetBonusCount());
        int gold = Gold;
        // Setting the last login one day back makes the next start a new day.
        PlayerPrefs.SetString("LASTLOGINTIME", (TimeManage.GetServerTime() - 24 * 3600).ToString());

        // That start pays day 1 of the bonus table in gold and stores day 1.
        TestEnv.StartGame();
        DailyBonusStruct day1 = Table_DailyBonus.QueryRow(1);
        Assert.Equal(1, TimeManage.GetBonusCount());
        Assert.Equal(MoneyType.Gold, day1.moneyType);
        Assert.Equal(gold + day1.moneyNum, Gold);
        Assert.Equal(1, PlayerPrefs.GetInt("DAILYBONUSDAY"));
        Assert.False(DailyBonusManage.GetRemindRewardState());

        // A further start on the same day counts 0 and pays nothing more.
        TestEnv.StartGame();
        Assert.Equal(0, TimeManage.GetBonusCount());
        Assert.Equal(gold + day1.moneyNum, Gold);
        Assert.Equal(1, PlayerPrefs.GetInt("DAILYBONUSDAY"));
    }

    // UIControl > UIDailyGift (hidden) with its wheel of eight cells and the reward popup.
    static UIDailyGift DailyGiftPanel()
    {
        UIDailyGift gift = null;
        EngineHost.BuildScene(() =>
        {
            GameObject root = Build.Obj("UI Root");
            UIControl control = Build.Add<UIControl>(root);
            gift = Build.Child<UIDailyGift>(root.transform, "UIDailyGift");
            gift.gameObject.SetActive(false);
            control.uiDailyGift = gift;
            gift.specialEffectLuckDrawTurn = Build.Child<SpecialEffectLuckDrawTurn>(gift.transform, "Wheel");
            // One wheel cell is built per row of the daily gift table.
            for (int i = 0; i < Table_DailyGift.QueryRowAll().Count; i++)
                Build.Child<SpecialEffectLuckDailyGift>(gift.specialEffectLuckDrawTurn.transform, "Cell" + i);
            gift.m_uiDailyReward = Build.Child<UIDailyReward>(gift.transform, "Reward");
            gift.m_uiDailyReward.gameObject.SetActive(false);
            Build.Wire(new[] { gift.gameObject }, new[] { root });
        });
        return gift;
    }

    [Fact]
    public void AFlashSalePurchaseIsRefusedByTheStoreAndGrantsNothing()
    {
        TestEnv.Fresh(); TestEnv.StartGame();
        UIFlashSale sale = null;
        EngineHost.BuildScene(() =>
        {
            GameObject root = Build.Obj("UI Root");
            Build.Add<UIControl>(root);
            GameObject go = Build.Obj("UIFlashSale", root.transform, false);
            // The effect list is given an empty array.
            Build.Add<SpecialEffectControl>(go).obj_uiSpecialEffects = new GameObject[0];
            sale = Build.Add<UIFlashSale>(go);
            Build.Wire(new[] { go }, new[] { root });
        });
        int buys = 0;
        System.Action onBuy = () => buys++;
        // The test's action is registered on the panel's static buy list to count buy taps, and it
        // is removed right after the tap, so no later code calls it.
        UIMainFlashSale.RegisterOnLTO_BuyAction(onBuy);
        SpecialEffectControl.SetActive(sale.gameObject, true);
        Assert.True(sale.firstFlashSale.activeSelf);
        int gold = Gold, diamonds = Diamonds;

        // The buy tap calls the action once, but the store refuses it: no money is granted, the
        // sale index stays 1 and no pref is written.
        UICamera.Click(sale.btnFirst.gameObject);
        UIMainFlashSale.UnRegisterOnLTO_BuyAction(onBuy);

        Assert.Equal(1, buys);
        Assert.Equal(gold, Gold);
        Assert.Equal(diamonds, Diamonds);
        Assert.Equal(1, FlashSaleManage.GetCurrentFlashSaleIndex());
        Assert.False(FlashSaleManage.ISFinishFlashSale());
        Assert.False(PlayerPrefs.HasKey("CURRENTFLASHSALEINDEX"));
        Assert.True(sale.firstFlashSale.activeSelf);

        // Closed, the panel no longer follows the sale; the store's success (given here by the
        // test) grants the offer and moves on to the second.
        UICamera.Click(sale.btnExit.gameObject);
        // The success listener, called with the first SKU, grants 100 diamonds and moves on to
        // sale 2. The closed panel does not show it.
        FlashSaleManage.OnPurchaseFlashSaleSuccessListener(FlashSaleManage.flashSaleSkus[0]);
        Assert.Equal(2, FlashSaleManage.GetCurrentFlashSaleIndex());
        Assert.Equal(diamonds + 100, Diamonds);
        Assert.False(sale.secondFlashSale.activeSelf);
    }

    [Fact]
    public void HittingTenFireHydrantsCompletesTheFirstHydrantAchievement()
    {
        TestEnv.Fresh(); TestEnv.StartGame();
        AchievementControl control = AchievementControl.Instance;   // builds the checks, HitFireHydrant among them
        GameObject car = Car("PlayerCar");
        for (int i = 0; i < 10; i++)
        {
            GameObject hydrant = new GameObject("FireHydrant" + i);
            hydrant.AddComponent<BoxCollider>();
            hydrant.AddComponent<CrashDetect>().crashType = CrashType.FireHydrant;
            // The second collision with the same hydrant does not raise the count, so after
            // hydrant i the count is i + 1.
            EngineHost.SendCollision(hydrant, car, 5f);
            EngineHost.SendCollision(hydrant, car, 5f);   // a prop counts once
            Assert.Equal(i + 1, AchievementStatisicsRecord.GetHitFireHydrantNum());
            // Achievement 17 completes only on the tenth hydrant.
            Assert.Equal(i == 9 ? 1 : 0, PlayerPrefs.GetInt("ACHIEVEMENTCOMPLETESTATE17"));
        }
        // Achievement 18 stays open, so the hydrant statistic as a whole is not complete.
        Assert.Equal(0, PlayerPrefs.GetInt("ACHIEVEMENTCOMPLETESTATE18"));
        Assert.False(AchievementManage.CheckStatisticsCompleteState(AchievementStatisticsType.HitFireHydrant));
    }

    [Fact]
    public void ABoxCountsOnceAfterTheAchievementChecksWereDestroyedAndBuiltAgain()
    {
        TestEnv.Fresh(); TestEnv.StartGame();
        AchievementControl first = AchievementControl.Instance;
        // After the destroy and a frame, Instance hands out a new control.
        UnityEngine.Object.Destroy(first.gameObject);
        EngineHost.Frame();
        Assert.NotSame(first, AchievementControl.Instance);

        TreasureBoxManage.AddMyTreasureBox(TreasureBoxGrade.Green, Vector3.zero, 1);

        // One box gives a count of 1, not 2, so the destroyed control's checks no longer count.
        Assert.Equal(1, PlayerPrefs.GetInt("ACQUIRETREASUREBOXNUM"));
    }

    // ---- the rules these jobs rest on ----

    [Fact]
    public void OnlyThePlayerCarPicksUpAndAFullStoreRefusesWithATip()
    {
        TestEnv.Fresh(); TestEnv.StartGame();
        UIEffectTip tip = null;
        EngineHost.BuildScene(() =>
        {
            UIEffect effect = Build.Add<UIEffect>(Build.Obj("UIEffect"));
            tip = effect.uiEffectTip = Build.Child<UIEffectTip>(effect.transform, "UIEffectTip");
            Build.Wire(new[] { tip.gameObject }, new[] { tip.gameObject });
        });
        TreasureBox box = Box(Vector3.zero);

        // An AICar enters the trigger and does not pick up the box.
        EngineHost.SendTrigger(box.gameObject, Car("AICar"), true);
        Assert.True(box.gameObject.activeSelf);
        Assert.Equal(0, TreasureBoxManage.hasTreasureBoxNum);

        // Filling every slot with Yellow boxes makes the store full.
        for (int i = 0; i < TreasureBoxManage.MaxTreasureBoxNum; i++)
            TreasureBoxManage.AddMyTreasureBox(TreasureBoxGrade.Yellow, Vector3.zero, 1);
        Assert.True(TreasureBoxManage.IsFullMyreasureBox());
        // A player car is now refused too: the box stays, every slot keeps its Yellow box and the
        // tip shows tipTreasureBox.
        EngineHost.SendTrigger(box.gameObject, Car("PlayerCar"), true);

        Assert.True(box.gameObject.activeSelf);
        Assert.Equal(TreasureBoxManage.MaxTreasureBoxNum, TreasureBoxManage.hasTreasureBoxNum);
        foreach (TreasureBoxStruct slot in TreasureBoxManage.m_treasureBoxs) Assert.Equal(TreasureBoxGrade.Yellow, slot.grade);
        Assert.Equal(UIEffectTip.tipTreasureBox, tip.lab_Info.text);
        Assert.True(tip.gameObject.activeSelf);
    }

    [Fact]
    public void ABoxOnItsTimerDoesNotOpenAndAFullTimerTakesNoSecondBox()
    {
        TestEnv.Fresh(); TestEnv.StartGame();
        TutorialManage.FinishTutorialOperation();
        // Slot 0 holds a Red box while a Green box is on the timer and not yet ready.
        TreasureBoxManage.AddMyTreasureBox(TreasureBoxGrade.Red, Vector3.zero, 1);
        TreasureBoxManage.SetCurrentTreasureBox(TreasureBoxGrade.Green);
        UITreasureBoxFree free = TreasurePanel();
        free.SetInitInfo();
        int wallet = Wallet();

        // Open does nothing for a box that is still running, and the slot tap does not replace the
        // box on the timer.
        UICamera.Click(free.btnOpen.gameObject);
        free.OnClickTreasureBox(0);

        Assert.Equal(TreasureBoxGrade.Green, TreasureBoxManage.currentTreasureBox.grade);
        Assert.Equal(TreasureBoxGrade.Red, TreasureBoxManage.m_treasureBoxs[0].grade);
        Assert.Equal(wallet, Wallet());
        Assert.False(free.GetComponentInParent<UIControl>().uiTreasureBoxOpen.gameObject.activeSelf);
        Assert.False(free.lab_TapToOpen.gameObject.activeSelf);
    }

    [Fact]
    public void TheCooldownRefusesASecondVideoUntilItEnds()
    {
        TestEnv.Fresh(); TestEnv.StartGame();
        TutorialManage.FinishTutorialOperation();
        TreasureBoxManage.SetCurrentTreasureBox(TreasureBoxGrade.Red);
        // Marking a video as watched now puts the button in cooldown.
        MovieAdsManage.OnSuccessPlayeMovieAds();   // a video was just watched
        UITreasureBoxFreeMovieAds ads = TreasurePanel().m_uiTreasureBoxFreeMovieAds;
        EngineHost.Frame();
        Assert.False(ads.btnSkipTime.isEnabled);

        UICamera.Click(ads.gameObject);
        // SendMessage calls OnClick even on the disabled button, and the 8 h timer is still
        // untouched.
        ads.gameObject.SendMessage("OnClick");   // even a tap that got through
        Assert.InRange(TreasureBoxManage.GetTreasureBoxRemainTime(), 8 * 3600 - 2, 8 * 3600);

        // Moving the last play time back by MovieIntervalTime and calling Init again ends the
        // cooldown, so the button comes back.
        PlayerPrefs.SetString("LASTPLAYMOVIETIME", (TimeManage.GetServerTime() - MovieAdsManage.MovieIntervalTime).ToString());
        MovieAdsManage.Init();
        EngineHost.Frame();
        Assert.True(ads.btnSkipTime.isEnabled);
        Assert.Equal("SKIP 4H", ads.lab_AdMovieHint.text);
    }

    [Fact]
    public void WhenAllTheDaysGiftsAreOpenTheWheelStaysShutUntilTheNextDay()
    {
        TestEnv.Fresh(); TestEnv.StartGame();
        // The day number is the server time in seconds divided by 86400.
        long today = TimeManage.GetServerTime() / (24 * 3600);
        // Setting the opened count to the length of the wait table marks every gift of the day as
        // opened.
        PlayerPrefs.SetInt("OPENDAILYGIFTTIMES", DailyGiftManage.WaitOpenGiftTime.Length);
        TestEnv.StartGame();   // a later start of the same day
        Assert.True(DailyGiftManage.IsOpenAllDailyGift());
        DailyGiftManage.EnableDailyGiftState();   // UIPlayDailyGift does so on "End"
        UIDailyGift gift = DailyGiftPanel();
        // createDailyGift opens the wheel panel through UIControl.
        gift.transform.parent.GetComponent<UIControl>().createDailyGift();
        int wallet = Wallet();

        // Good Luck is disabled, pays nothing and leaves the opened count unchanged.
        UICamera.Click(gift.btnGoodLuck.gameObject);

        Assert.False(gift.btnGoodLuck.isEnabled);
        Assert.Equal(wallet, Wallet());
        Assert.Equal(DailyGiftManage.WaitOpenGiftTime.Length, PlayerPrefs.GetInt("OPENDAILYGIFTTIMES"));

        // Marking the stored gift day as yesterday and calling Init again starts a new day: gifts
        // are no longer all opened, the wheel is not enabled and the wait is back to the table's
        // first entry.
        PlayerPrefs.SetString("DAILYGIFTDAY", (today - 1).ToString());
        DailyGiftManage.Init();
        Assert.False(DailyGiftManage.IsOpenAllDailyGift());
        Assert.False(DailyGiftManage.GetDailyGiftEnableState());
        Assert.Equal(DailyGiftManage.WaitOpenGiftTime[0], DailyGiftManage.GetCurrentWaitOpenGiftTime());
    }
}
