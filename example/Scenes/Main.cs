// Scene "Main", the menu and garage: the camera with the car show's orbit, the show car holder, the
// paint setter, and the UI root with UIControl, the main menu (popovers inside it), the wallet, the
// achievements, the panels that UIControl opens and the effects root.
using System.Reflection;
using UnityEngine;

public static partial class SceneTable
{
    static void BuildMain()
    {
        // GameData.Init runs once (its flag), so `scene Main` may also be the first command.
        Build.Add<GameDataSetting>(Build.Obj("GameDataSetting"));

        GameObject mainCamera = Build.Obj("Main Camera");
        mainCamera.tag = TagManage.MainCamera;
        Build.Add<Camera>(mainCamera);
        Build.Add<CamUICar>(mainCamera);
        Build.Add<CamLookAtCar>(mainCamera);
        GestureRecognition gesture = Build.Add<GestureRecognition>(mainCamera);
        gesture.exceptRegionMin = new Vector2[0];
        gesture.exceptRegionMax = new Vector2[0];

        Build.Add<ShowCarControl>(Build.Obj("ShowCarControl")).m_showCarPositions = new Vector3[GameData.MAX_CAR_COUNT];
        CarColorSetting paint = Build.Add<CarColorSetting>(Build.Obj("CarColorSetting"));
        paint.paintColorMaterials = new Material[PlayerCarManage.CAR_NAME.Length];
        for (int i = 0; i < paint.paintColorMaterials.Length; i++) paint.paintColorMaterials[i] = new Material((Shader)null) { name = PlayerCarManage.CAR_NAME[i] };
        paint.dodgeMainTexs = new Texture[] { new Texture2D(1, 1) { name = "Dodge_01" }, new Texture2D(1, 1) { name = "Dodge_02" } };
        paint.cubemap_Scenes = new Cubemap[0];

        Camera camera = UIRoot();
        Transform uiRoot = camera.transform.parent;
        // AchievementSetting (the achievement start) sits beside UIControl: its checks hook
        // UIControl's panels (Ach_CompleteTutorial, Ach_LuckDraw).
        Build.Add<AchievementSetting>(uiRoot.gameObject);
        UIControl uiControl = Build.Add<UIControl>(uiRoot.gameObject);
        // The driving scenes' panels are not in this scene: inert, inactive stand-ins for the empty fields.
        Inactive(uiControl, "uiPause", "uiMap", "uiTreasureBox", "uiTreasureBoxOpen", "uiDailyGift", "uiRating", "uiSmallGameStart", "uiSmallGameDecision");

        // The main menu and its three popovers.
        UIMain uiMain = Build.Child<UIMain>(uiRoot, "UIMain");
        uiMain.btnStart = Button(uiMain.transform, "btnStart");
        uiMain.btnStart.onClick.Add(new EventDelegate(uiMain.OnClickStartBtn));
        Inactive(uiMain, "m_uiMainSetting", "m_uiMainDailyBonus", "m_uiFlashSale");
        UIMainSetting setting = uiMain.m_uiMainSetting;
        setting.settingStateShowMusic = Toggle(setting.btnMusic = Button(setting.transform, "btnMusic"));
        setting.settingStateShowSound = Toggle(setting.btnSound = Button(setting.transform, "btnSound"));
        setting.settingStateShowNotily = Toggle(setting.btnNotily = Button(setting.transform, "btnNotily"));
        setting.btnSteering = Button(setting.transform, "btnSteering");
        setting.btnWheel = Button(setting.transform, "btnWheel");
        setting.btnButton = Button(setting.transform, "btnButton");
        setting.uiCredits = Build.Obj("uiCredits", setting.transform, false);
        UIMainFlashSale mainSale = uiMain.m_uiFlashSale;
        mainSale.firstFlashSale = Offer(mainSale.transform, "firstFlashSale", "btnFirst", out mainSale.btnFirst);
        mainSale.secondFlashSale = Offer(mainSale.transform, "secondFlashSale", "btnSecond", out mainSale.btnSecond);
        mainSale.thirdFlashSale = Offer(mainSale.transform, "thirdFlashSale", "btnThird", out mainSale.btnThird);
        UIMoreGame moreGame = Build.Child<UIMoreGame>(uiMain.transform, "UIMoreGame");
        moreGame.sgin = Build.Child<UISprite>(moreGame.transform, "sgin");
        UIAchievementEntrance achievementEntrance = Build.Child<UIAchievementEntrance>(uiMain.transform, "UIAchievementEntrance");
        Build.Child<UIShopEntrance>(uiRoot, "UIShopEntrance");

        // The panels UIControl opens.
        Inactive(uiControl, "uiExit", "uiCarShow", "uiLookCar", "uiColorUnlock", "uiChangeMap", "uiShop", "uiFlashSale");
        Inactive(achievementEntrance, "m_uiAchievement");
        UIAchievement achievement = achievementEntrance.m_uiAchievement;
        achievement.PrefabsAchievementSingle = (AchievementSingle)Resources.Load(PrefabAchievementSingle, typeof(AchievementSingle));
        achievement.m_scrollView = Build.Child<UIScrollView>(achievement.transform, "m_scrollView");
        Build.Add<UIPanel>(achievement.m_scrollView.gameObject);
        achievement.m_uiGrid = Build.Child<AchievementUIGrid>(achievement.m_scrollView.transform, "m_uiGrid");

        UICarShow carShow = uiControl.uiCarShow;
        carShow.btnPurchaseGold = Button(carShow.transform, "btnPurchaseGold");
        carShow.btnPurchaseCarPoint = Button(carShow.transform, "btnPurchaseCarPoint");
        CarDataShow carData = carShow.m_carDataShow = Build.Child<CarDataShow>(carShow.transform, "m_carDataShow");
        // The stat bars, one each (the build rule would share one UISpriteDynamic).
        carData.sprPowerProgress = Build.Child<UISpriteDynamic>(carData.transform, "sprPowerProgress");
        carData.sprControlProgress = Build.Child<UISpriteDynamic>(carData.transform, "sprControlProgress");
        carData.sprBrakeProgress = Build.Child<UISpriteDynamic>(carData.transform, "sprBrakeProgress");
        carData.purchaseGold = carShow.btnPurchaseGold.gameObject;
        carData.purchaseCarPoint = carShow.btnPurchaseCarPoint.gameObject;
        carData.labPurchaseGoldNum = Build.Child<UILabel>(carShow.btnPurchaseGold.transform, "price");
        carData.spr_MoneyType = Build.Child<UISprite>(carShow.btnPurchaseGold.transform, "moneyType");
        carData.labPurchaseCarPointNum = Build.Child<UILabel>(carShow.btnPurchaseCarPoint.transform, "price");
        // The points held of an owned car show inside carPoint.
        carData.carPoint = Build.Obj("carPoint", carData.transform);
        carData.labCarPointNum = Build.Child<UILabel>(carData.carPoint.transform, "labCarPointNum");
        CarUpgradeDataShow upgrade = carShow.m_carUpgradeDataShow = Build.Child<CarUpgradeDataShow>(carShow.transform, "m_carUpgradeDataShow");
        carData.upgrade = upgrade.gameObject;
        upgrade.sprPower = Build.Child<UISpriteDynamic>(upgrade.transform, "sprPower");
        upgrade.sprControl = Build.Child<UISpriteDynamic>(upgrade.transform, "sprControl");
        upgrade.sprBrake = Build.Child<UISpriteDynamic>(upgrade.transform, "sprBrake");
        upgrade.btnPower = UpgradeButton(upgrade.transform, "btnPower");
        upgrade.btnControl = UpgradeButton(upgrade.transform, "btnControl");
        upgrade.btnBrake = UpgradeButton(upgrade.transform, "btnBrake");
        upgrade.moveArrowPower = Arrow(upgrade.transform, "moveArrowPower", out upgrade.alphaArrowPower);
        upgrade.moveArrowControl = Arrow(upgrade.transform, "moveArrowControl", out upgrade.alphaArrowControl);
        upgrade.moveArrowBrake = Arrow(upgrade.transform, "moveArrowBrake", out upgrade.alphaArrowBrake);
        GameObject cars = Build.Obj("ScrollViewShowCar", carShow.transform);
        Build.Add<UIPanel>(cars);
        Build.Add<UIScrollView>(cars);
        carShow.m_carLockShow = Build.Add<CarLockShow>(cars);
        Transform carGrid = Build.Child<UIGrid>(cars.transform, "Grid").transform;
        for (int i = 1; i <= GameData.MAX_CAR_COUNT; i++)
        {
            UIButton car = Button(carGrid, "Car_0" + i);
            Build.Child<UISprite>(car.transform, "luck");
            if (i == 2) carShow.btnCar_02 = car;
        }
        Build.Add<ScrollViewShowCar>(cars);
        Inactive(carShow, "m_uiGetNewCar");

        UILookCar lookCar = uiControl.uiLookCar;
        GameObject colors = Build.Obj("ScrollViewCarColor", lookCar.transform);
        Build.Child<UIGrid>(colors.transform, "Grid");
        Build.Add<ScrollViewCarColor>(colors).prefab_CarColorSingle = (CarColorSingle)Resources.Load(PrefabCarColorSingle, typeof(CarColorSingle));

        UIChangeMap changeMap = uiControl.uiChangeMap;
        Transform garages = Build.Obj("ScrollViewGarage", changeMap.transform).transform;
        Transform garageGrid = Build.Child<UIGrid>(garages, "Grid").transform;
        for (int i = 1; i <= 6; i++) Button(garageGrid, "Garage_0" + i);
        Build.Add<ScrollViewGarage>(garages.gameObject);

        UIShop shop = uiControl.uiShop;
        shop.btnGoldTab = Button(shop.transform, "btnGoldTab");
        shop.btnDiamondTab = Button(shop.transform, "btnDiamondTab");
        shop.uiGold = Build.Obj("uiGold", shop.transform);
        shop.uiDiamond = Build.Obj("uiDiamond", shop.transform);
        for (int i = 1; i <= 6; i++)
        {
            ShopItem(shop.uiGold.transform, "Gold_0" + i, MoneyType.Gold, i);
            ShopItem(shop.uiDiamond.transform, "Diamond_0" + i, MoneyType.Diamond, i);
        }
        UIFlashSale sale = uiControl.uiFlashSale;
        sale.firstFlashSale = Offer(sale.transform, "firstFlashSale", "btnFirst", out sale.btnFirst);
        sale.secondFlashSale = Offer(sale.transform, "secondFlashSale", "btnSecond", out sale.btnSecond);
        sale.thirdFlashSale = Offer(sale.transform, "thirdFlashSale", "btnThird", out sale.btnThird);

        // The exit prompt's two halves slide in (its SpecialEffectControl runs their effects).
        UIExit exit = uiControl.uiExit;
        exit.uiCamera = camera;
        exit.uiSpecialEffectPositionUp = Build.Child<UISpecialEffectPosition>(exit.transform, "up");
        exit.uiSpecialEffectPositionDown = Build.Child<UISpecialEffectPosition>(exit.transform, "down");

        // The effects root: each effect starts hidden.
        UIEffect effect = Build.Child<UIEffect>(uiRoot, "UIEffect");
        Inactive(effect, "uiEffectWhite", "uiEffectBlack", "uiEffectMoneyShow", "uiEffectGetShow", "uiEffectWater", "uiEffectAchievement", "uiEffectTip");
        // The "got" toast slides in, then hides itself when shown (UIEffectGetShow.HelpShowBack).
        Build.Add<UISpecialEffectPosition>(effect.uiEffectGetShow.gameObject);
        TutorialPanel(uiRoot, 1, 2, 3, 18, 19, 20);

        EffectControls(uiRoot.gameObject);
        exit.GetComponent<SpecialEffectControl>().obj_uiSpecialEffects = new[] { exit.uiSpecialEffectPositionUp.gameObject, exit.uiSpecialEffectPositionDown.gameObject };
    }

    // Every panel under root shows and hides through its SpecialEffectControl, with the effects on its own object.
    static void EffectControls(GameObject root)
    {
        foreach (GameObject go in Build.All(root))
            if (go.GetComponent<UISpecialEffectUser>() != null)
                Build.Add<SpecialEffectControl>(go).obj_uiSpecialEffects = new[] { go };
    }

    // For each named reference field of owner, a new inactive child named after it holding the
    // field's component (or the child itself for a GameObject field).
    static void Inactive(Component owner, params string[] fields)
    {
        Under(owner, owner.gameObject, false, fields);
    }

    // For each named reference field of owner, a new child of parent named after it holding the
    // field's component (or the child itself for a GameObject field).
    static void Under(Component owner, GameObject parent, bool active, params string[] fields)
    {
        foreach (string name in fields)
        {
            FieldInfo f = owner.GetType().GetField(name);
            GameObject go = Build.Obj(name, parent.transform, active);
            f.SetValue(owner, f.FieldType == typeof(GameObject) ? (object)go : go.AddComponent(f.FieldType));
        }
    }

    // A button with its sprite (NGUI shows UIButton.normalSprite on it).
    static UIButton Button(Transform parent, string name)
    {
        UIButton button = Build.Child<UIButton>(parent, name);
        Build.Add<UISprite>(button.gameObject);
        return button;
    }

    // A settings toggle: its on/off state is the button's own sprite.
    static SettingStateShow Toggle(UIButton button)
    {
        SettingStateShow state = Build.Add<SettingStateShow>(button.gameObject);
        state.btn_Floor = button;
        return state;
    }

    // An upgrade button: the price sign, the price label and the "max" label (CarUpgradeDataShow.Awake).
    static UIButton UpgradeButton(Transform parent, string name)
    {
        UIButton button = Button(parent, name);
        Build.Child<UISprite>(button.transform, "sign");
        Build.Child<UILabel>(button.transform, "infoLab");
        Build.Child<UILabel>(button.transform, "max");
        return button;
    }

    // An upgrade arrow: its sprite moves and fades in when its stat goes up (CarUpgradeDataShow.showArrowMove).
    static SpecialEffectMove Arrow(Transform parent, string name, out SpecialEffectAlpha alpha)
    {
        SpecialEffectMove move = Build.Child<SpecialEffectMove>(parent, name);
        Build.Add<UISprite>(move.gameObject);
        alpha = Build.Add<SpecialEffectAlpha>(move.gameObject);
        return move;
    }

    // A flash-sale offer with its buy button inside it (SetInfo shows the current offer alone).
    static GameObject Offer(Transform sale, string name, string buttonName, out UIButton button)
    {
        GameObject offer = Build.Obj(name, sale);
        button = Button(offer.transform, buttonName);
        return offer;
    }

    static void ShopItem(Transform parent, string name, MoneyType moneyType, int moneyIndex)
    {
        UIShopItem item = Build.Add<UIShopItem>(Button(parent, name).gameObject);
        item.moneyType = moneyType;
        item.moneyIndex = moneyIndex;
    }
}
