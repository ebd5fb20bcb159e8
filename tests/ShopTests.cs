/*
 * Tests the gun shop's browsing, buying, cash checks and video panel, and the Loading scene's
 * progress bar before GamePlay starts. Each test loads a scene on a fresh install, then asserts
 * texts, shown guns, saved keys and scene changes after taps and waits.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class ShopTests
{
    [Fact]
    public void GunShopShowsCashAndSellsAGun()
    {
        Load("Gun_Selection");
        PlayerPrefs.SetInt("Total_Cash", 1000);
        // Moving right from the pistol shows the AK47 and prints callAndroid(0).
        Assert.Contains("callAndroid(0)", Do("tap Right"));
        Assert.Equal("1000", Get<Text>("Cash").text);
        Assert.True(Shown("AK47") && !Shown("Pistol"));
        Assert.Equal(("20", "2 Sec", "40", "800"), (Get<Text>("Bullets").text, Get<Text>("ReloadTime").text, Get<Text>("Damage").text, Get<Text>("Price").text));
        // Next stays disabled until the gun is bought.
        Assert.False(Get<Button>("Next").interactable);
        Do("tap Buy");
        // Buying the gun takes its price, 1000 − 800 = 200, stores gun1 and switches the price
        // text to the bought label.
        Assert.Equal(200, PlayerPrefs.GetInt("Total_Cash"));
        Assert.Equal(1, PlayerPrefs.GetInt("gun1"));
        Assert.Equal("已购买", Get<Text>("Price").text);
        Do("tap Next");
        Assert.Equal("Loading", Engine.SceneName);
    }

    [Fact]
    public void GunShopWrapsAroundAndRefusesTooLittleCash()
    {
        Load("Gun_Selection");
        // Left from the pistol wraps to the sniper, and Right comes back.
        Do("tap Left");
        Assert.True(Shown("Sniper") && !Shown("Pistol"));
        Do("tap Right");
        Assert.True(Shown("Pistol") && !Shown("Sniper"));
        // With no cash the buy shows NoCash and leaves gun3 unset.
        Do("tap Left", "tap Buy");
        Assert.True(Shown("NoCash"));
        Assert.Equal(0, PlayerPrefs.GetInt("gun3"));
        Do("tap Close");
        Assert.False(Shown("NoCash"));
    }

    [Fact]
    public void GunShopVideoPanelTurningGunAndBack()
    {
        Load("Gun_Selection");
        Assert.Contains("callAndroid(2)", Do("tap Video"));
        Do("tap Cancel", "wait 1");
        Assert.False(Shown("NoVideo"));
        // After one second the shown pistol has turned to a y angle between 30 and 32 degrees.
        Assert.InRange(Obj("Pistol").transform.eulerAngles.y, 30, 32);
        Do("tap Back");
        Assert.Equal("MainMenu", Engine.SceneName);
    }

    [Fact]
    public void LoadingBarFollowsTheLoadThenGamePlayStarts()
    {
        Load("Loading");
        Image bar = Get<Image>("Bar");
        Do("wait 2");
        // The bar is partly filled at 2 s; the scene is still Loading at 12.5 s and is GamePlay
        // with a full bar by 13.5 s.
        Assert.InRange(bar.fillAmount, 0.2f, 0.8f);
        Do("wait 10.5");
        Assert.Equal("Loading", Engine.SceneName);
        Do("wait 1");
        Assert.Equal(1, bar.fillAmount);
        Assert.Equal("GamePlay", Engine.SceneName);
    }
}
