/*
 * Drives the GamePlay scene with text commands (waits, taps, trigger entries, field sets and
 * method calls) after loading a level on a fresh install, then asserts which objects are shown,
 * component values, saved PlayerPrefs and the current scene. Most timings are pinned by checking
 * just before and just after the expected moment. Android calls and sound playback are checked
 * through the text the commands print.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class GamePlayTests
{
    [Fact]
    public void LevelStartsWithItsObjectSpawnPointMissionGunsAndNight()
    {
        // Clearing the skybox first means the NightSky check below can only pass if loading level
        // 4 set it.
        RenderSettings.skybox = null;
        // Setting the gun1 key still leaves the Shotgun unowned, so the AK47 check reflects that
        // key and not a default.
        Load("GamePlay", 4, "gun1");
        Do("wait 0.6");
        Assert.True(Shown("Level4") && !Shown("Level1"));
        Transform player = Obj("Player").transform;
        Assert.Equal(Obj("Spawn4").transform.position, player.position);
        Assert.Equal("Objective 4: clear the area", Get<Text>("Mission").text);
        Assert.True(Get<WeaponBehavior>("AK47").haveWeapon && !Get<WeaponBehavior>("Shotgun").haveWeapon);
        Assert.Equal(0.1f, Get<Light>("Sun").intensity);
        Assert.Equal("NightSky", RenderSettings.skybox.name);
        Assert.Equal(Get<MeshRenderer>("Cliff").material != null, Get<MeshRenderer>("Road1").materials[5] != null);
        Transform camera = Obj("Camera").transform;
        Assert.Equal(player, Get<SmoothFollow>("Camera").target);
        // The camera's horizontal distance from the player, ignoring height, must be 10 to three
        // decimal places.
        Assert.Equal(10, MathF.Sqrt(MathF.Pow(camera.position.x - player.position.x, 2) + MathF.Pow(camera.position.z - player.position.z, 2)), 3);
        // The waits pin two moments after load: Wait is visible at 4.98 s and gone at 5.02 s, and
        // BriefingPanel is visible at 6.98 s and gone at 7.02 s.
        Do("wait 4.38");
        Assert.True(Shown("Wait"));
        Do("wait 0.04");
        Assert.False(Shown("Wait"));
        Do("wait 1.96");
        Assert.True(Shown("BriefingPanel"));
        Do("wait 0.04");
        Assert.False(Shown("BriefingPanel"));
    }

    [Fact]
    public void LevelTwentyUsesTheTenthSpawnPointAndTestingPlaysTheTestLevel()
    {
        Load("GamePlay", 20);
        // Level 20 must copy both the rotation and the position of Spawn10.
        Assert.Equal(Obj("Spawn10").transform.eulerAngles, Obj("Player").transform.eulerAngles);
        Assert.Equal(Obj("Spawn10").transform.position, Obj("Player").transform.position);
        // Turning isTesting on mid-level must switch to Level1 within 0.02 s and also store level
        // 1 as the current level.
        Get<LevelManager>("LevelManager").isTesting = true;
        Do("wait 0.02");
        Assert.True(Shown("Level1") && !Shown("Level20"));
        Assert.Equal(1, Preferences.Instance.Level);
    }

    [Fact]
    public void SniperLevelsGiveOnlyTheSniperWithSixOrEightRounds()
    {
        // Level 3 gives 6 sniper rounds and level 6 gives 8; gun1 is set, yet neither the pistol
        // nor the AK47 may be owned.
        foreach ((int level, int rounds) in new[] { (3, 6), (6, 8) })
        {
            Load("GamePlay", level, "gun1");
            Do("wait 0.02");
            Assert.False(Get<WeaponBehavior>("Pistol").haveWeapon || Get<WeaponBehavior>("AK47").haveWeapon);
            Assert.True(Get<WeaponBehavior>("Sniper").haveWeapon);
            Assert.Equal(rounds, Get<WeaponBehavior>("Sniper").bulletsLeft);
        }
    }

    [Fact]
    public void TimerCountsDownAboveLevelTwentyAndEndsTheGame()
    {
        Load("GamePlay", 20);
        Do("wait 1");
        // At level 20 the timer stays empty; level 21 starts it, and after 1 s it reads 1:59.
        Assert.Equal("", Get<Text>("Timer").text);
        Load("GamePlay", 21);
        Do("wait 1");
        Assert.Equal("1:59", Get<Text>("Timer").text);
        // The timer ran 1 s before this wait, so GameOver must still be hidden at 119.9 s and
        // shown by 120.1 s.
        Do("wait 118.9");
        Assert.False(Shown("GameOver"));
        Do("wait 0.2");
        Assert.True(Shown("GameOver"));
    }

    [Fact]
    public void PauseStopsTimeAndResumeGoesOn()
    {
        Load("GamePlay");
        // Pause prints callAndroid(2), the same call ShowVideoAD prints in MenuTests.
        Assert.Contains("callAndroid(2)", Do("tap Pause"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("PauseDialog") && !Shown("HUD"));
        Do("tap Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Shown("HUD") && !Shown("PauseDialog"));
    }

    [Fact]
    public void ReachingTheKillTargetCompletesTheLevel()
    {
        Load("GamePlay");
        Do(Kills(2));
        // The 3.1 s gap shows that two kills do not complete level 1; the dialog must appear
        // between 2.9 and 3.1 s after the third kill.
        Do("wait 3.1");
        Do(Kills(1));
        Do("wait 2.9");
        Assert.False(Shown("LevelCompleteDialog"));
        Assert.Contains("callAndroid(0)", Do("wait 0.2"));
        Assert.True(Shown("LevelCompleteDialog") && Shown("Next") && !Shown("HUD"));
        // 170 cash fits 100 + 70 × 1 for level 1, the same form the level-38 test checks;
        // finishing level 1 also grants gun1.
        Assert.Equal(170, PlayerPrefs.GetInt("Total_Cash"));
        Assert.Equal(1, PlayerPrefs.GetInt("gun1"));
        Do("wait 2");
        // Time stops 2 s after the dialog appears.
        Assert.Equal(0, Time.timeScale);
        Do("tap Next");
        // Next moves to level 2 while UnlockLevel reads 1.
        Assert.Equal((2, 1), (Preferences.Instance.Level, Preferences.Instance.UnlockLevel));
        Assert.Equal("Loading", Engine.SceneName);
        // Replaying an earlier level unlocks nothing new.
        Load("GamePlay", 2);
        Preferences.Instance.UnlockLevel = 10;
        // Level 2 needs four kills.
        Do(Kills(4));
        Do("wait 3.1", "tap Next");
        Assert.Equal((3, 10), (Preferences.Instance.Level, Preferences.Instance.UnlockLevel));
    }

    [Fact]
    public void ExplosionTriggerCompletesTheLastLevelWithoutNext()
    {
        Load("GamePlay", 38);
        // The explosion is already shown at 6.9 s, but the dialog only appears by 7.1 s.
        Do("enter ExplosionTrigger Player", "wait 6.9");
        Assert.True(Shown("Explosion") && !Shown("LevelCompleteDialog"));
        Do("wait 0.2");
        Assert.True(Shown("LevelCompleteDialog") && !Shown("Next"));
        // 100 + 38 × 70 = 2760 cash; level 38 grants no gun1 and shows no Next.
        Assert.Equal(100 + 38 * 70, PlayerPrefs.GetInt("Total_Cash"));
        Assert.Equal(0, PlayerPrefs.GetInt("gun1"));
        Do("tap Replay");
        Assert.Equal("Loading", Engine.SceneName);
    }

    [Fact]
    public void FallingEndsTheGame()
    {
        Load("GamePlay");
        Assert.Contains("callAndroid(0)", Do("enter FallZone Player", "wait 1.9"));
        Assert.True(Shown("GameOver") && !Shown("HUD"));
        // Time keeps running when GameOver first shows and stops about 2 s after the fall.
        Assert.Equal(1, Time.timeScale);
        Do("wait 0.2");
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("callAndroid(0)", Do("tap Quit"));
        Assert.Equal("MainMenu", Engine.SceneName);
    }

    [Fact]
    public void HealthRunningOutAndCarDamageEndTheGame()
    {
        Load("GamePlay");
        Do("set Player FPSPlayer.hitPoints 50");
        // 50 hit points fill 50/101 ≈ 0.495 of the bar, checked to three decimals.
        Assert.Equal(50f / 101, Get<Image>("HealthBar").fillAmount, 3);
        // GameOver follows between 2.9 and 3.1 s after hit points reach 0.
        Do("set Player FPSPlayer.hitPoints 0", "wait 2.9");
        Assert.False(Shown("GameOver"));
        Do("wait 0.2");
        Assert.True(Shown("GameOver"));
        Load("GamePlay");
        // A single 0.5 of car damage is not enough, and the second one ends the game at once.
        Do("call GameManager DamagingCar 0.5");
        Assert.False(Shown("GameOver"));
        Do("call GameManager DamagingCar 0.5");
        Assert.True(Shown("GameOver"));
    }

    [Fact]
    public void BombPlacesShowAfterFourKillsAndThePlayerClearsThem()
    {
        Load("GamePlay", 3);
        Do(Kills(3));
        // After only three kills, OnDieLastEnemy must not reveal the bomb mission; after the
        // fourth it must.
        Do("call PlaceBomb OnDieLastEnemy");
        Assert.False(Shown("BombMission") || Shown("BombPlace1"));
        Do(Kills(1));
        Do("call PlaceBomb OnDieLastEnemy");
        Assert.True(Shown("BombMission") && Shown("BombPlace1"));
        // Touching BombPlace1 hides it, its mission text and its map marker, and reveals
        // SafePoint1 and the next bomb place.
        Do("tap HideMission", "enter BombPlace1 Player");
        Assert.False(Shown("BombMission") || Shown("BombPlace1") || Get<MapMarker>("BombPlace1").isActive);
        Assert.True(Shown("SafePoint1") && Shown("BombPlace2"));
    }

    [Fact]
    public void KeyIAndTheChangeButtonSwitchBetweenFootAndTruck()
    {
        Load("GamePlay");
        Do("key I", "wait 0.02");
        Assert.True(Shown("TruckControls") && !Shown("FootControls") && !Get<Rigidbody>("Truck").isKinematic);
        Assert.Equal(Obj("Truck").transform, Get<MapCanvasController>("Map").playerTransform);
        // Change does nothing in the truck unless the player is in TruckZone.
        Do("tap Change");
        Assert.True(Shown("TruckControls"));
        Do("stay TruckZone Player", "tap Change");
        Assert.True(Shown("FootControls") && !Shown("TruckControls") && Get<Rigidbody>("Truck").isKinematic);
        Assert.Equal(Obj("Player").transform, Get<MapCanvasController>("Map").playerTransform);
        // Leaving the truck puts the player at TruckExit and points the map back at the player.
        Assert.Equal(Obj("TruckExit").transform.position, Obj("Player").transform.position);
        Assert.False(Get<Button>("Change").interactable);
        // Change stays disabled after leaving the truck, even after another stay and exit in
        // TruckZone.
        Do("stay TruckZone Player", "exit TruckZone Player");
        Assert.False(Get<Button>("Change").interactable);
    }

    [Fact]
    public void FleshEnteringTheEnemyTriggerSwapsScenesAndShowsTheObjective()
    {
        Load("GamePlay");
        // Only Flesh entering EnemyTrigger swaps scenes; the player entering leaves Scene1 shown.
        Do("enter EnemyTrigger Player");
        Assert.True(Shown("Scene1"));
        // The objective appears between 4.9 and 5.1 s after the swap.
        Do("enter EnemyTrigger Flesh", "wait 4.9");
        Assert.True(Shown("Scene2") && !Shown("Scene1") && !Shown("Objective"));
        Do("wait 0.2");
        Assert.True(Shown("Objective"));
    }

    [Fact]
    public void KillingTheMarkedEnemyShowsTheAk47TextForThreeSeconds()
    {
        Load("GamePlay");
        Do("wait 0.02");
        Assert.False(Shown("AK47Unlocked"));
        // The text appears when the enemy dies and hides between 2.9 and 3.1 s later.
        Do("set Enemy CharacterDamage.hitPoints 0", "wait 2.9");
        Assert.True(Shown("AK47Unlocked"));
        Do("wait 0.2");
        Assert.False(Shown("AK47Unlocked"));
    }

    [Fact]
    public void HittingAPersonShowsTheMessageInTheBriefing()
    {
        Load("GamePlay");
        // By 7.1 s the opening briefing has closed, so the panel seen later comes from
        // KilledPerson.
        Do("wait 7.1");
        Assert.False(Shown("BriefingPanel"));
        // The message panel opens between 6.9 and 7.1 s after the call, not immediately, and
        // closes again by 7.1 s.
        Do("call GameManager KilledPerson", "wait 6.9");
        Assert.True(Shown("BriefingPanel"));
        Assert.Equal("Oh no.. You hit a person", Get<Text>("Message").text);
        Do("wait 0.2");
        Assert.False(Shown("BriefingPanel"));
        Do("tap Briefing");
        Assert.True(Shown("BriefingPanel"));
        Do("tap HideBriefing");
        Assert.False(Shown("BriefingPanel"));
    }

    [Fact]
    public void SoundManagerPlaysAClipUnlessOneIsPlaying()
    {
        Load("GamePlay");
        Assert.Contains("SoundManager plays explossion", Do("call SoundManager Play_Sound explossion"));
        // With the AudioSource marked as playing, Play_Sound must print no play line for the new
        // clip.
        Assert.DoesNotContain("plays shoot", Do("set SoundManager AudioSource.isPlaying true", "call SoundManager Play_Sound shoot"));
    }
}
