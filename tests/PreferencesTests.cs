using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PreferencesTests
{
    [Fact]
    public void LevelAndUnlockLevelAreKeptInPlayerPrefs()
    {
        Preferences.Instance.Reset();
        Preferences.Instance.Level = 7;
        Preferences.Instance.UnlockLevel = 5;
        Assert.Equal(7, PlayerPrefs.GetInt("_Level"));
        Assert.Equal(5, PlayerPrefs.GetInt("_LevelUnlock"));
    }
}
