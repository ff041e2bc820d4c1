using UnityEngine;
using Xunit;

public class SpecialEffectControlTests
{
    [Fact]
    public void HidingWithDynamicDestroysAPanelThatHasNoEffects()
    {
        TestEnv.Fresh();
        GameObject kept = new GameObject("kept");
        GameObject gone = new GameObject("gone");
        SpecialEffectControl.SetActive(kept, false, dynamic: false);
        SpecialEffectControl.SetActive(gone, false, dynamic: true);
        EngineHost.Frame();
        Assert.True(kept != null);
        Assert.False(kept.activeSelf);
        Assert.True(gone == null);
        SpecialEffectControl.SetActive(kept);
        Assert.True(kept.activeSelf);
    }
}
