// The driving scenes named in GarageData (City, Seaport, Mountain): one builder, with the sea reset
// and the boats in Seaport. GameControl spawns the chosen car from Prefabs/PlayerCars; the HUD, the
// panels (which start inactive), the camera rig, the small games, the treasure boxes and the street
// furniture.
using System.Collections.Generic;
using UnityEngine;

public static partial class SceneTable
{
    /// <summary>
    /// City, Seaport and Mountain share one builder; the scene name only decides whether the
    /// Seaport-only objects are added.
    /// </summary>
    static void BuildCity() { BuildDriving("City"); }
    static void BuildSeaport() { BuildDriving("Seaport"); }
    static void BuildMountain() { BuildDriving("Mountain"); }

    /// <summary>
    /// Each Build.Obj call here with no parent makes a new root. BuildScene compares the roots
    /// before and after this method and runs the build rule on the new ones, so every reference set
    /// by hand below stays as set and only the fields still empty get filled afterwards.
    /// </summary>
    static void BuildDriving(string sceneName)
    {
        // GameData.Init runs once (its flag), so a driving scene may also be the first command.
        Build.Add<GameDataSetting>(Build.Obj("GameDataSetting"));
        // GameControl and AchievementSetting are plain roots with no hand-set fields; anything
        // they reference is filled by the build rule after the whole scene exists.
        Build.Add<GameControl>(Build.Obj("GameControl"));
        Build.Add<AchievementSetting>(Build.Obj("AchievementSetting"));

        // Each helper adds its own roots (UI Root, CamCarControl, SmallGameControl), so their
        // order changes only the order of the roots.
        DrivingUI();
        CameraRig();
        SmallGames();

        // Each box prefab is built by Build.Inert, so it is wired only within itself; the array
        // order is Green, Yellow, Red.
        TreasureBoxControl boxes = Build.Add<TreasureBoxControl>(Build.Obj("TreasureBoxControl"));
        boxes.prefabTreasureBoxs = new[] {
            TreasureBoxPrefab("TreasureBox_Green", TreasureBoxGrade.Green, boxes),
            TreasureBoxPrefab("TreasureBox_Yellow", TreasureBoxGrade.Yellow, boxes),
            TreasureBoxPrefab("TreasureBox_Red", TreasureBoxGrade.Red, boxes),
        };

        Transform effects = Build.Obj("SenceEffectControl").transform;
        Build.Add<SenceEffectControl>(effects.gameObject);
        // The fire hydrant effect is a separate inert prefab holding just a ParticleSystem; it is
        // not placed in the scene.
        Build.Child<FireHydrantEffectControl>(effects, "FireHydrantEffectControl").prefabFireHydrantEffect =
            Build.Inert("FireHydrantEffect", go => go.AddComponent<ParticleSystem>());
        TreeEffectControl trees = Build.Child<TreeEffectControl>(effects, "TreeEffectControl");
        // Build.Inert returns the prefab's root, so GetComponent finds the TreeSample that the
        // fill added there, with its treeLeaf pointing at the prefab's own child.
        trees.prefabTreeSamples = new[] { Build.Inert("Tree_BJ", go => Build.Add<TreeSample>(go).treeLeaf = Build.Child<MeshFilter>(go.transform, "treeLeaf").transform).GetComponent<TreeSample>() };
        // thisControl points at the scene's TreeEffectControl, outside the prefab; the prefab's
        // own wiring fills only empty fields, so it keeps this reference.
        trees.prefabTreeEffect = Build.Inert("TreeEffect", go => go.AddComponent<TreeEffect>().thisControl = trees).GetComponent<TreeEffect>();
        FountainEffectCortrol fountain = Build.Child<FountainEffectCortrol>(effects, "FountainEffectCortrol");
        // Two fixed fountain spots, in world coordinates.
        fountain.fountainEffectPositions = new[] { new Vector3(10f, 0f, 10f), new Vector3(-10f, 0f, 30f) };
        Build.Add<Sound_Scene>(Build.Obj("Sound_Scene"));

        // Street furniture the car can knock over.
        Transform props = Build.Obj("StreetProps").transform;
        // The hydrant and the street light sit 6 units either side of the road at z 20; Prop gives
        // each a solid collider and a CrashDetect of its type.
        Prop(props, "FireHydrant", CrashType.FireHydrant, new Vector3(6f, 0f, 20f));
        Prop(props, "StreetLight", CrashType.StreetLight, new Vector3(-6f, 0f, 20f));
        GameObject tree = Build.Obj("Tree", props);
        tree.transform.localPosition = new Vector3(-6f, 0f, 40f);
        // The tree's collider is a trigger, unlike Prop's solid one, so the car passes through and
        // TreeDetect reacts instead.
        Build.Add<BoxCollider>(tree).isTrigger = true;
        Build.Add<TreeDetect>(tree);
        // A group of crates; its boxes' start poses as the editor's BoxControl button saves them.
        BoxGroup crates = Build.Child<BoxGroup>(props, "BoxGroup");
        // Two boxes, at x 3 and 6 along z 60.
        for (int i = 1; i <= 2; i++)
        {
            GameObject box = Build.Obj("Box_" + i, crates.transform);
            box.transform.localPosition = new Vector3(3f * i, 0f, 60f);
            Build.Add<BoxCollider>(box).isTrigger = true;
            Build.Add<BoxDetect>(box);
        }
        // GetBoxDetect runs only after both boxes exist; called earlier, it would find no boxes.
        crates.GetBoxDetect();
        // A tree by the road that sways in the wind (its art is a blank mesh).
        Build.Child<MeshFilter>(props, "ShakingTree").gameObject.AddComponent<TreeShaking>().transform.localPosition = new Vector3(6f, 0f, 40f);

        // The sea, its reset points and the boats exist only in Seaport.
        if (sceneName == "Seaport")
        {
            Transform sea = Build.Obj("IntoSeaResetPoint").transform;
            IntoSeaResetPoint reset = Build.Add<IntoSeaResetPoint>(sea.gameObject);
            // The reset points are set in world space; their parent is a root at the origin.
            Build.Obj("ResetPoint_01", sea).transform.position = new Vector3(0f, 0.5f, 0f);
            Build.Obj("ResetPoint_02", sea).transform.position = new Vector3(-60f, 0.5f, 150f);
            // Refresh runs after both reset points are children, so it sees both.
            reset.Refresh();
            // The sea is a trigger volume below road level (y -2) and behind the start (z -100);
            // the sound and the detector on it react to the car entering.
            GameObject water = Build.Obj("Sea");
            water.transform.position = new Vector3(0f, -2f, -100f);
            Build.Add<BoxCollider>(water).isTrigger = true;
            Build.Add<Sound_IntoSea>(water);
            Build.Add<IntoSeaDetect>(water);
            // The harbour's boats: one rocks at its mooring, one sails out and back.
            Build.Add<BoatControl>(Build.Obj("Boat_Moored")).transform.position = new Vector3(20f, 0f, -110f);
            Build.Add<BoatMove>(Build.Obj("Boat_Sailing")).transform.position = new Vector3(-20f, 0f, -150f);
        }

        // The traffic is built last, under its own root.
        AddTraffic(Build.Obj("Traffic").transform);
    }

    static void DrivingUI()
    {
        // UIRoot returns the UI camera, whose parent is the "UI Root" object; the HUD and panels
        // hang under that root, beside the camera.
        Transform uiRoot = UIRoot().transform.parent;

        Transform ui = Build.Obj("UIControl", uiRoot).transform;
        UIControl control = Build.Add<UIControl>(ui.gameObject);
        // The menu's panels are not in this scene's use; they stay hidden.
        control.uiExit = Panel<UIExit>(ui, "UIExit");
        control.uiCarShow = Panel<UICarShow>(ui, "UICarShow");
        control.uiLookCar = Panel<UILookCar>(ui, "UILookCar");
        control.uiColorUnlock = Panel<UIColorUnlock>(ui, "UIColorUnlock");
        control.uiChangeMap = Panel<UIChangeMap>(ui, "UIChangeMap");
        control.uiShop = Panel<UIShop>(ui, "UIShop");
        control.uiFlashSale = Panel<UIFlashSale>(ui, "UIFlashSale");

        // ---- the HUD ----
        Transform play = Build.Obj("UIPlay", ui).transform;
        UIPlay uiPlay = Build.Add<UIPlay>(play.gameObject);
        uiPlay.btnCarESP = StateButton(play, "btnCarESP");
        uiPlay.btnCarTC = StateButton(play, "btnCarTC");
        uiPlay.btnCarABS = StateButton(play, "btnCarABS");
        // The joystick object carries its button, its sprite and its UIJoyStick together.
        GameObject joyStick = Build.Obj("btnJoyStick", play);
        uiPlay.btnJoyStick = Build.Add<UIButton>(joyStick);
        Build.Add<UISprite>(joyStick);
        Build.Add<UIJoyStick>(joyStick);
        // Its OnEnable reads the current small game.
        uiPlay.uiPlayDestruction = Build.Add<UIPlayDestruction>(Build.Obj("uiPlayDestruction", play, false));
        uiPlay.uiPlayTrial = Build.Add<UIPlayTrial>(Build.Obj("uiPlayTrial", play, false));
        uiPlay.uiPlaySafeDriving = Build.Add<UIPlaySafeDriving>(Build.Obj("uiPlaySafeDriving", play, false));
        // Shown at a small game's entrance; the tutorial hides normal, which holds the start.
        UIPlaySmallGame smallGame = uiPlay.uiPlaySmallGame = Panel<UIPlaySmallGame>(play, "uiPlaySmallGame");
        Under(smallGame, smallGame.normal = Build.Obj("normal", smallGame.transform), true, "btnStart");
        // The gear source comes with the car (setCarUIInteractive); until then a hidden stand-in.
        uiPlay.uiPlaySpeedShow = Build.Child<UIPlaySpeedShow>(play, "uiPlaySpeedShow");
        uiPlay.uiPlaySpeedShow.m_carGearDetect = Build.Add<CarGearDetect>(Build.Obj("m_carGearDetect", uiPlay.uiPlaySpeedShow.transform, false));
        Transform steer = Build.Obj("uiPlaySteer", play).transform;
        UIPlaySteer uiPlaySteer = uiPlay.uiPlaySteer = Build.Add<UIPlaySteer>(steer.gameObject);
        // The steering buttons sit under their own object, and each wheel object holds its
        // UISteerWheel as a child.
        Under(uiPlaySteer, uiPlaySteer.obj_UISteerButton = Build.Obj("obj_UISteerButton", steer), true, "btnLeft", "btnRight");
        uiPlaySteer.obj_UISteerWheel = Build.Obj("obj_UISteerWheel", steer);
        uiPlaySteer.obj_UISteerWheelInside = Build.Obj("obj_UISteerWheelInside", steer);
        uiPlaySteer.uiSteerWheel = Build.Child<UISteerWheel>(uiPlaySteer.obj_UISteerWheel.transform, "uiSteerWheel");
        uiPlaySteer.uiSteerWheelInside = Build.Child<UISteerWheel>(uiPlaySteer.obj_UISteerWheelInside.transform, "uiSteerWheelInside");
        // The small map holds both map shapes as children.
        Transform map = Build.Obj("uiPlaySmallMap", play).transform;
        uiPlay.uiPlaySmallMap = Build.Add<UIPlaySmallMap>(map.gameObject);
        Build.Child<MiniMapRect>(map, "MiniMapRect");
        Build.Child<MiniMapCircle>(map, "MiniMapCircle");
        Build.Add<UIPlayDailyGift>(Build.Obj("uiPlayDailyGift", play));
        Build.Add<UIEffectTreasureBox>(Build.Obj("UIEffectTreasureBox", play));

        // ---- the panels, hidden until opened ----
        control.uiPause = Panel<UIPause>(ui, "UIPause");
        control.uiPause.btnBack = Build.Add<UIButton>(Build.Obj("btnBack", control.uiPause.transform));
        Build.Child<UILabel>(control.uiPause.btnBack.transform, "label");
        // The assignment inside the call stores the button in btnMusic first, then Toggle's result
        // goes to the setting display; the sound row is built the same way.
        control.uiPause.settingStateShowMusic = Toggle(control.uiPause.btnMusic = Button(control.uiPause.transform, "btnMusic"));
        control.uiPause.settingStateShowSound = Toggle(control.uiPause.btnSound = Button(control.uiPause.transform, "btnSound"));
        // The steering modes show the chosen one by their sprites.
        control.uiPause.btnSteerButton = Button(control.uiPause.transform, "btnSteerButton");
        control.uiPause.btnSteerWheel = Button(control.uiPause.transform, "btnSteerWheel");
        control.uiPause.btnAcceleration = Button(control.uiPause.transform, "btnAcceleration");
        control.uiMap = Panel<UIMap>(ui, "UIMap");
        // The treasure box marker on the map is an inert prefab holding a single UISprite.
        Build.Child<UITreasureBoxPoint>(control.uiMap.transform, "UITreasureBoxPoint").prefabTreasureBoxPoint =
            Build.Inert("TreasureBoxPoint", go => go.AddComponent<UISprite>()).GetComponent<UISprite>();

        // uiTreasureBox keeps the panel's GameObject, not the UITreasureBox component.
        control.uiTreasureBox = Panel<UITreasureBox>(ui, "UITreasureBox").gameObject;
        UITreasureBoxFree free = Build.Child<UITreasureBoxFree>(control.uiTreasureBox.transform, "UITreasureBoxFree");
        Transform slots = Build.Obj("ScrollViewShowTreasure", free.transform).transform;
        Build.Add<ScrollViewShowTreasure>(slots.gameObject);
        // One slot per TreasureBoxManage.MaxTreasureBoxNum, named from TreasureBox_1, each made a
        // button.
        for (int i = 0; i < TreasureBoxManage.MaxTreasureBoxNum; i++)
        {
            Build.Add<UIButton>(TreasureBoxSlot(slots, "TreasureBox_" + (i + 1)));
        }
        // GetChild(0) needs at least one slot, so MaxTreasureBoxNum must be one or more.
        free.firstBtnTreasureBox = slots.GetChild(0).GetComponent<UIButton>();
        // The timer's buttons and labels show only while a box is on it.
        free.treasureNoNull = Build.Obj("treasureNoNull", free.transform);
        Under(free, free.treasureNoNull, true, "btnOpen", "btnUseDiamond", "lab_OpenBoxTime", "lab_TapToOpen", "lab_DiamondConsume", "textureTreasureFloor");
        // The ad-skip object sits under treasureNoNull, so it shows and hides with that object.
        GameObject skip = Build.Obj("UITreasureBoxFreeMovieAds", free.treasureNoNull.transform);
        free.m_uiTreasureBoxFreeMovieAds = Build.Add<UITreasureBoxFreeMovieAds>(skip);
        free.m_uiTreasureBoxFreeMovieAds.btnSkipTime = Build.Add<UIButton>(skip);
        Build.Add<UISprite>(skip);
        free.m_uiTreasureBoxFreeMovieAds.lab_AdMovieHint = Build.Child<UILabel>(skip.transform, "lab_AdMovieHint");

        control.uiTreasureBoxOpen = Panel<UITreasureBoxOpen>(ui, "UITreasureBoxOpen");
        // The scroll view's object also carries a UIPanel.
        control.uiTreasureBoxOpen.myScrollView = Build.Child<UIScrollView>(control.uiTreasureBoxOpen.transform, "myScrollView");
        Build.Add<UIPanel>(control.uiTreasureBoxOpen.myScrollView.gameObject);
        control.uiTreasureBoxOpen.PrefabsTreasureBoxGift = TreasureBoxGiftPrefab();

        control.uiDailyGift = Panel<UIDailyGift>(ui, "UIDailyGift");
        // An empty array, so the panel has no list objects to walk.
        control.uiDailyGift.list_obj = new GameObject[0];
        Transform wheel = Build.Obj("specialEffectLuckDrawTurn", control.uiDailyGift.transform).transform;
        control.uiDailyGift.specialEffectLuckDrawTurn = Build.Add<SpecialEffectLuckDrawTurn>(wheel.gameObject);
        Build.Add<UIDrawTurn>(wheel.gameObject);
        // One slot a row of DailyGiftData (8).
        for (int i = 0; i < 8; i++)
            Build.Child<SpecialEffectLuckDailyGift>(wheel, "Gift_" + (i + 1));
        // The daily reward is a nested panel, hidden like the others.
        control.uiDailyGift.m_uiDailyReward = Panel<UIDailyReward>(control.uiDailyGift.transform, "m_uiDailyReward");

        control.uiRating = Panel<UIRating>(ui, "UIRating");
        control.uiSmallGameStart = Panel<UISmallGameStart>(ui, "UISmallGameStart");
        control.uiSmallGameDecision = Panel<UISmallGameDecision>(ui, "UISmallGameDecision");
        Build.Add<Sound_UISuccessOrFail>(control.uiSmallGameDecision.gameObject);

        UIEffect effect = Build.Add<UIEffect>(Build.Obj("UIEffect", ui));
        effect.uiEffectWater = Build.Child<UIEffectWater>(effect.transform, "uiEffectWater");
        effect.uiEffectWater.waterdrop = Build.Child<UISprite>(effect.uiEffectWater.transform, "waterdrop").gameObject;
        // The other effects start hidden and show through their SpecialEffectControl, with the effects on
        // their own objects; the white flash lasts its effect's time, then hides itself (UIEffectWhite).
        Inactive(effect, "uiEffectWhite", "uiEffectBlack", "uiEffectMoneyShow", "uiEffectGetShow", "uiEffectAchievement", "uiEffectTip");
        Build.Add<UIEffectWhite>(effect.uiEffectWhite);
        Build.Add<UISpecialEffectPosition>(effect.uiEffectWhite);
        EffectControls(effect.gameObject);
        // Ids 4 to 17 load the step prefabs from UITutorial_Forward through
        // UITutorial_PlayPurchaseCar, by their place in TutorialSteps; steps 1 to 3 and 18 to 20
        // are not in this scene.
        TutorialPanel(ui, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17);
    }

    /// <summary>
    /// The rig's root holds CamSmoothFollow, whose child is the main camera, plus the scene-watch
    /// and scene-see objects as siblings.
    /// </summary>
    static void CameraRig()
    {
        GameObject rig = Build.Obj("CamCarControl");
        CamCarControl cam = Build.Add<CamCarControl>(rig);
        GameObject follow = Build.Obj("CamSmoothFollow", rig.transform);
        cam.m_camSmoothFollow = Build.Add<CamSmoothFollow>(follow);
        cam.m_camSmoothFollow.m_camThroughWall = Build.Add<CamThroughWall>(follow);
        GameObject main = Build.Obj("Main Camera", follow.transform);
        main.tag = TagManage.MainCamera;
        // The smooth-follow script gets the camera component of the tagged object directly.
        cam.m_camSmoothFollow.camera = Build.Add<Camera>(main);
        // Reset is what the editor runs when the script is added: every layer at the common distance.
        Build.Add<CamLayerCullDistance>(main).Reset();
        Build.Add<ShadowBlur>(main);
        GameObject watch = Build.Obj("CamWatchScene", rig.transform);
        cam.m_camWatchScene = Build.Add<CamWatchScene>(watch);
        cam.m_camWatchScene.list_aimPoints = new List<GameObject>();
        for (int i = 0; i < 3; i++)
        {
            GameObject point = Build.Obj("AimPoint_" + (i + 1), watch.transform);
            // Aim points at world (0, 20, 30), (30, 20, 30) and (60, 20, 30).
            point.transform.position = new Vector3(30f * i, 20f, 30f);
            cam.m_camWatchScene.list_aimPoints.Add(point);
        }
        cam.m_camSeeScene = Build.Child<CamSeeScene>(rig.transform, "CamSeeScene");
        // CamSeeScene gets an empty list, so it has no aim points.
        cam.m_camSeeScene.list_aimPoints = new List<GameObject>();
    }

    // SmallGameControl and its three games, each with its entrance, its start and return points,
    // the entity placed in the scene (m_entity) and the prefab it is installed from again.
    static void SmallGames()
    {
        // Destruction sits at x 40, Trial at x -40 and SafeDriving at z 40, each half a unit up.
        Transform games = Build.Obj("SmallGameControl").transform;
        Build.Add<SmallGameControl>(games.gameObject);
        SmallGame<IndividDestruction>(games, SmallGameType.Destruction, new Vector3(40f, 0.5f, 0f));
        SmallGame<IndividTrial>(games, SmallGameType.Trial, new Vector3(-40f, 0.5f, 0f));
        SmallGame<IndividSafeDriving>(games, SmallGameType.SafeDriving, new Vector3(0f, 0.5f, 40f));
    }

    static void SmallGame<T>(Transform games, SmallGameType type, Vector3 at) where T : SmallGameIndivid
    {
        // The enum's name serves as the object's name and as smallGameName.
        string name = type.ToString();
        Transform t = Build.Obj(name, games).transform;
        t.position = at;
        T individ = Build.Add<T>(t.gameObject);
        // Destruction pays 100 gold and the other two 1000; all three share a 60-second limit and
        // a requirement of 3.
        individ.smallGameInfoStruct = new SmallGameInfoStruct {
            smallGameName = name, smallGameType = type, smallGameLevel = 1,
            limitTime = 60f, requirementCount = 3, rewardGoldNum = type == SmallGameType.Destruction ? 100 : 1000,
            SafeDrivingMaxToHitTimes = 5,
        };
        // The car's return point sits 10 units behind the game's origin; the start point stays at
        // the origin.
        individ.smallGameInfoStruct.tranSmallCarPosition = Build.Obj("tranSmallCarPosition", t).transform;
        individ.smallGameInfoStruct.tranCurrentCarPosition = Build.Obj("tranCurrentCarPosition", t).transform;
        individ.smallGameInfoStruct.tranCurrentCarPosition.localPosition = new Vector3(0f, 0f, -10f);
        GameObject entrance = Build.Obj("m_entrance", t);
        Build.Add<BoxCollider>(entrance).isTrigger = true;
        individ.m_entrance = Build.Add<SmallGameEntrance>(entrance);
        // The prefab and the placed entity come from the same builder, so they have the same
        // layout; the prefab is wired within itself, the placed one with the scene.
        individ.perfabEntity = Build.Inert("SmallGameEntity_" + type, go => SmallGameEntityObject(go, type)).GetComponent<SmallGameEntity>();
        individ.m_entity = SmallGameEntityObject(Build.Obj("SmallGameEntity_" + type, t), type).GetComponent<SmallGameEntity>();
    }

    // The course of a small game: Trial and Safe-driving run through checkpoints (the last one is
    // the finish), Safe-driving also leads the traffic away, Destruction has props to knock down.
    static GameObject SmallGameEntityObject(GameObject root, SmallGameType type)
    {
        // root is returned, so the callers reach the entity with GetComponent.
        SmallGameEntity entity = Build.Add<SmallGameEntity>(root);
        entity.entityObject = Build.Obj("entityObject", root.transform);
        TrialPlayerPathPionts path = Build.Child<TrialPlayerPathPionts>(root.transform, "TrialPlayerPathPionts");
        entity.trialPlayerPathPionts = path;
        // Four points, Point_000 to Point_003, 25 units apart along local z; the last one is the
        // finish.
        for (int i = 0; i < 4; i++)
        {
            GameObject point = Build.Obj("Point_" + string.Format("{0:D3}", i), path.transform);
            point.tag = "PlayerPathPoint";
            point.transform.localPosition = new Vector3(0f, 0f, 25f * i);
            BoxCollider box = Build.Add<BoxCollider>(point);
            box.isTrigger = true;
            box.size = new Vector3(3f, 1f, 3f);
            path.list_Points.Add(point);
            // The stored positions are world positions at build time: for Trial's placed entity
            // under (-40, 0.5, 0), point 1 is at (-40, 0.5, 25), while the prefab's points start
            // at the origin.
            path.list_PointPositions.Add(point.transform.position);
            path.list_EulerAngles.Add(point.transform.eulerAngles);
        }
        // pathPointCount matches the number of points built, 4.
        path.pathPointCount = path.list_Points.Count;
        AISafeDriving safe = Build.Child<AISafeDriving>(root.transform, "AISafeDriving");
        // Every game gets an empty leave path; only SafeDriving then gets paths, running forward
        // from the entity's position.
        safe.leavePath = new AIPathPoints[0];
        if (type == SmallGameType.SafeDriving)
            AddSafeDrivingPaths(safe, root.transform.position, Vector3.forward);
        entity.aiSafeDriving = safe;
        // Destruction's three crates stand at x 0, 5 and 10, z 10, under entityObject.
        if (type == SmallGameType.Destruction)
            for (int i = 0; i < 3; i++)
                Prop(entity.entityObject.transform, "Crate_" + (i + 1), CrashType.Common, new Vector3(5f * i, 0f, 10f));
        return root;
    }

    static void Prop(Transform parent, string name, CrashType type, Vector3 at)
    {
        // A prop is placed in local space and keeps a solid collider, so the car hits it and
        // CrashDetect reports the given type.
        GameObject go = Build.Obj(name, parent);
        go.transform.localPosition = at;
        Build.Add<BoxCollider>(go);
        Build.Add<CrashDetect>(go).crashType = type;
    }

    // A panel under UIControl: hidden, shown and hidden through its SpecialEffectControl.
    static T Panel<T>(Transform ui, string name) where T : Component
    {
        // The object is created inactive, then given its SpecialEffectControl with no effects;
        // Build.Add reuses a T already on it.
        GameObject go = Build.Obj(name, ui, false);
        Build.Add<SpecialEffectControl>(go).obj_uiSpecialEffects = new GameObject[0];
        return Build.Add<T>(go);
    }

    static UIButton StateButton(Transform parent, string name)
    {
        // The button's "state" child sprite shows the setting it toggles.
        GameObject go = Build.Obj(name, parent);
        Build.Child<UISprite>(go.transform, "state");
        return Build.Add<UIButton>(go);
    }

    // m_Control is set again when the box is placed.
    static TreasureBox TreasureBoxPrefab(string name, TreasureBoxGrade grade, TreasureBoxControl control)
    {
        // Each grade is its own inert prefab holding a trigger collider, its grade and the scene's
        // control.
        return Build.Inert(name, go =>
        {
            Build.Add<BoxCollider>(go).isTrigger = true;
            TreasureBox box = Build.Add<TreasureBox>(go);
            box.treasureBoxGrade = grade;
            box.m_Control = control;
            Build.Add<Sound_GetItem>(go);
            Build.Add<TreasureBoxShowControl>(go);
        }).GetComponent<TreasureBox>();
    }

    static TreasureBoxGiftSingle TreasureBoxGiftPrefab()
    {
        // The gift row carries its pop and roll effects and UIDragScrollView, all on the root.
        return Build.Inert("TreasureBoxGift", go =>
        {
            Build.Add<TreasureBoxGiftSingle>(go);
            Build.Add<SpecialEffectPop>(go);
            Build.Add<UIDragScrollView>(go);
            Build.Add<SpecialEffectRollingOver_CarPoint>(go);
        }).GetComponent<TreasureBoxGiftSingle>();
    }
}
