using System.IO;
using UnityEngine;
using Xunit;

// The start through the host: Loading fills its bar to 100% and loads Main.
public class StartTests
{
    [Fact]
    public void StartLoadsMain()
    {
        TestEnv.Fresh();
        GameDataSetting.ISGameDataSetting = false;
        StringWriter output = new StringWriter();

        Assert.Equal(0, Host.Run(new string[0], output, new StringWriter()));
        Assert.Equal(SceneLoadingManage.Main, Application.loadedLevelName);
        Assert.Contains("loading 100%", output.ToString());
        Assert.True(PlayerPrefs.HasKey("LASTLOGINTIME"));
    }
}
