using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// AI traffic: the job in City, then the rules in a scene holding only a driving scene's
// traffic (SceneTable.AddTraffic) and its player car: the tutorial gate, red lights, accidents,
// Safe-driving traffic.
public class TrafficTests
{
    static void BuildTrafficScene()
    {
        Build.Add<GameControl>(Build.Obj("GameControl"));
        Invoke("AddTraffic", Build.Obj("City").transform);
        Invoke("AddSafeDrivingPaths", Build.Add<AISafeDriving>(Build.Obj("AISafeDriving")), Vector3.zero, Vector3.forward);
    }

    static void Invoke(string method, params object[] args)
    {
        typeof(SceneTable).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
    }

    // The commands with the tutorial finished (or running); "scene TrafficTest" loads the scene above.
    static string Run(bool tutorialDone, params string[] commands)
    {
        SceneTable.Scenes["TrafficTest"] = BuildTrafficScene;
        return TestEnv.Play(new Dictionary<string, int> { { "TUTORIALOPERATIONSTATE", tutorialDone ? 0 : 1 } }, commands);
    }

    static void Seconds(float s)
    {
        for (int i = 0; i < Mathf.RoundToInt(s / Time.fixedDeltaTime); i++) EngineHost.Frame();
    }

    static Vector3 Player { get { return GameControl.Instance.currentCarControl.transform.position; } }

    // The job: in City, with the tutorial finished, a car stands on a path point 80-150 m from the
    // player after the first spawn (5 s), drives on at 10 m/s, and is recycled beyond 200 m.
    [Fact]
    public void CityTrafficSpawnsOnPathPointsDrivesAndIsRecycledFarAway()
    {
        string screen = Run(true, "frames", "1", "scene", "City", "seconds", "5.1", "show", "AICarManager");

        CarAIController car = AICarManager.Instance.using_CarAIs.Single();
        Assert.Contains(car.name, screen);
        float distance = Vector3.Distance(Player, car.transform.position);
        Assert.InRange(distance, 80f, 150f);
        Seconds(1f);
        Assert.Equal(distance + 10f, Vector3.Distance(Player, car.transform.position), 0);
        Seconds(11f);
        Assert.False(car.gameObject.activeSelf);
        Assert.Contains(car, AICarManager.Instance.useable_CarAIs);
    }

    [Fact]
    public void NoTrafficWhileTheTutorialRuns()
    {
        Run(false, "scene", "TrafficTest", "seconds", "10.1");
        Assert.Empty(AICarManager.Instance.using_CarAIs);
    }

    [Fact]
    public void ACarStopsAtARedLightAndGoesOnGreen()
    {
        Run(true, "scene", "TrafficTest", "seconds", "5.1");
        CarAIController car = AICarManager.Instance.using_CarAIs.Single();
        GameObject green = TestEnv.Find("TrafficLight_01"), red = TestEnv.Find("TrafficLight_02");

        EngineHost.SendTrigger(car.gameObject, green, true);
        Seconds(0.1f);
        Assert.True(car.IsNormal());
        EngineHost.SendTrigger(car.gameObject, red, true);
        Seconds(0.1f);
        Vector3 stop = car.transform.position;
        Seconds(24f);                                           // the light turns green at 30 s
        Assert.Equal(stop, car.transform.position);
        Assert.False(car.IsNormal());
        Seconds(1f);
        Assert.True(car.IsNormal());
        Assert.NotEqual(stop, car.transform.position);
    }

    [Fact]
    public void AHitStartsAnAccidentThenTheCarDrivesOnOrWaitsForRescueOffItsPath()
    {
        Run(true, "scene", "TrafficTest", "seconds", "5.1");
        CarAIController car = AICarManager.Instance.using_CarAIs.Single();
        new GameObject("Ach_InAccident").AddComponent<Ach_InAccident>().InitCheck();   // as AchievementSetting starts it
        Assert.False(AchievementManage.CheckDetectCompleteState(AchievementDetectType.FirstInAccident));

        EngineHost.SendCollision(car.gameObject, GameControl.Instance.currentCarControl.gameObject, 5f);
        EngineHost.Frame();
        Assert.True(AchievementManage.CheckDetectCompleteState(AchievementDetectType.FirstInAccident));
        Vector3 hit = car.transform.position;
        Seconds(4.9f);
        Assert.Equal(hit, car.transform.position);
        Seconds(0.2f);
        Assert.True(car.IsNormal());                            // after accidentWaitTime, still on its path

        EngineHost.SendCollision(car.gameObject, GameControl.Instance.currentCarControl.gameObject, 5f);
        EngineHost.Frame();
        car.transform.position += new Vector3(0f, 0f, 10f);    // knocked off the road
        hit = car.transform.position;
        Seconds(6f);
        Assert.False(car.IsNormal());
        Assert.Equal(hit, car.transform.position);
    }

    [Fact]
    public void SafeDrivingTrafficSpawnsAheadOfTheSmallGameCar()
    {
        Run(true, "scene", "TrafficTest", "frames", "1");
        GlobalData.SetGameLevelType(GameLevelType.SafeDriving);
        GameControl.Instance.smallGameCar = GameControl.Instance.currentCarControl;
        AICarManager.Instance.setAISafeDriving(Object.FindObjectOfType<AISafeDriving>());
        Seconds(1.1f);

        CarAIController car = AICarManager.Instance.using_CarAIs.Single();
        Assert.InRange(car.transform.position.z - Player.z, 20f, 100f);
    }
}
