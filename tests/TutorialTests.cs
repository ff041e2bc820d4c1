using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The first-run tutorial (TutorialUIControl and the UITutorial_* steps) through the host: the whole
// walk from a new player to the bought second car, where a run resumes it, and the purchase steps' rules.
public class TutorialTests
{
    const string Car = "PlayerCar_01(Clone)";

    static string output;

    // A player with these prefs (a new one for null), from the game's start, then the commands.
    static void Play(Dictionary<string, int> prefs, params string[] commands)
    {
        output = TestEnv.Play(prefs, commands);
    }

    // The steps shown by the `show TutorialUIControl` commands, in order.
    static List<string> Steps()
    {
        List<string> steps = new List<string>();
        foreach (string line in output.Split('\n'))
            if (line.StartsWith("  UITutorial_") && line.Contains("(Clone)")) steps.Add(line.Trim().Replace("UITutorial_", "").Replace("(Clone)", ""));
        return steps;
    }

    [Fact]
    public void ANewPlayerWalksTheWholeTutorialOnce()
    {
        const string Show = "show TutorialUIControl";
        Play(null, Show, "click UIMain/btnStart", "seconds 2", Show,
            "click uiCarShow/btnStart", "seconds 2", Show, "click btnDriveTraffic", "seconds 6", Show,
            "press btnMoveForward", "release btnMoveForward", Show, "press btnRight", "release btnRight", Show,
            "press btnMoveBack", "release btnMoveBack", Show, "click btnTrailer", Show, "click btnRepair", Show,
            "trigger TreasureBox_Green(Clone)#1 " + Car, "seconds 1.5", Show, "click btnScreen", Show,
            "click btnTreasureBox", "seconds 1", Show, "click TreasureBox_1", "frames 2", Show,
            "click UITreasureBoxFreeMovieAds", "frames 2", "click btnOpen", "frames 2", Show,
            "seconds 10", Show, "show", "click btnContinue", "frames 2", Show, "click UITreasureBox/btnExit", "seconds 1", Show,
            "show UIRating", "click UIRating/btnExit", "frames 2", "click btnPurchaseCar", "seconds 8", Show,
            "click Car_02", "frames 2", Show, "click uiCarShow/btnPurchaseGold", "seconds 2", "click m_uiGetNewCar/btnConfirm", "seconds 2", Show);

        Assert.Equal(new[] { "Start", "Drive", "Forward", "Right", "Back", "Trailer", "Repair", "HintAppear", "ClickScreenHint",
            "PlayTreasureBox", "ClickTreasureBox", "OpenTreasureBox", "OpenTreasureBoxListener", "OpenTreasureBoxHint",
            "ExitTreasureBox", "PlayPurchaseCar", "PurchaseCarClick", "PurchaseCar" }, Steps());
        Assert.True(output.Split("Hint(Clone)").Length > Steps().Count);
        Assert.DoesNotContain("AICar_", output);
        Assert.Contains("UIRating\n  btnRate\n  btnExit", output.Replace("\r", ""));
        Assert.Equal(20, PlayerPrefs.GetInt("TUTORIALPROGRESS"));
        Assert.False(TutorialManage.GetTutorialOperationState());
        Assert.True(TutorialManage.GetTutorialPurchaseState());
        Assert.True(AchievementManage.CheckDetectCompleteState(AchievementDetectType.CompleteTeaching));
        Assert.Equal(1, PlayerPrefs.GetInt("USERCARPURCHASESTATE_2"));

        // The next start shows no tutorial (the game ends first, as play stops).
        EngineHost.Reset();
        TestEnv.StartGame();
        StringWriter again = new StringWriter();
        Assert.Equal(0, Host.Run(new[] { "click UIMain/btnStart", "seconds 2", "click uiCarShow/btnStart", "seconds 2", Show }, again));
        Assert.DoesNotContain("UITutorial_", again.ToString());
    }

    // A run resumes after the recorded step: in the same scene, or where its next-scene step is.
    [Fact]
    public void ARunResumesAfterTheRecordedStep()
    {
        Play(new Dictionary<string, int> { { "TUTORIALPROGRESS", 1 } }, "frames 1", "scene City", "frames 3", "show TutorialUIControl");
        Assert.Equal(new[] { "Forward" }, Steps());
        Play(new Dictionary<string, int> { { "TUTORIALPROGRESS", 5 } }, "frames 1", "scene City", "frames 3", "show TutorialUIControl");
        Assert.Equal(new[] { "Back" }, Steps());
        // After a step inside the treasure panel (12: the box is being opened) it resumes at the step that opens the panel.
        Play(new Dictionary<string, int> { { "TUTORIALPROGRESS", 12 }, { "CURRENTTREASUREBOX", 1 } }, "frames 1", "scene City", "frames 3",
            "click btnTreasureBox", "seconds 1", "click TreasureBox_1", "frames 2", "click btnOpen", "seconds 10",
            "click btnContinue", "frames 2", "click UITreasureBox/btnExit", "seconds 1", "show UIRating");
        Assert.Contains("UIRating\n  btnRate", output.Replace("\r", ""));
        Assert.False(TutorialManage.GetTutorialOperationState());
    }

    // The purchase steps: a player who cannot afford car 2 is sent to earn (Detect), and one who
    // owns another car has the purchase tutorial ended.
    [Fact]
    public void ThePurchaseStepsFollowWhatThePlayerCanBuyOrOwns()
    {
        Play(new Dictionary<string, int> { { "TUTORIALPROGRESS", 16 }, { "GOLDNUM", 10 } }, "click UIMain/btnStart", "seconds 2");
        PlayerPossessData.AddMoneyNum(MoneyType.Gold, 10);
        EngineHost.Frame();
        Assert.NotNull(Object.FindObjectOfType<UITutorial_PurchaseCarDetect>());
        Assert.Empty(Singleton<TutorialUIControl>.Instance.GetComponentsInChildren<UITutorial_PurchaseCarClick>(true));
        PlayerPossessData.AddMoneyNum(MoneyType.Gold, 5000);
        EngineHost.Frame();
        Assert.Null(Object.FindObjectOfType<UITutorial_PurchaseCarDetect>());
        Assert.NotNull(Object.FindObjectOfType<UITutorial_PurchaseCarClick>());

        Play(new Dictionary<string, int> { { "TUTORIALPROGRESS", 16 }, { "USERCARPURCHASESTATE_3", 1 } }, "click UIMain/btnStart", "seconds 2");
        Singleton<TutorialUIControl>.Instance.LoadTutorialUI(19);
        EngineHost.Frame();
        Assert.True(TutorialManage.GetTutorialPurchaseState());
    }
}
