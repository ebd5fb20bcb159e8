/*
 * Covers the splash, main menu, mode and level selection, player choice and start animation, plus
 * progress saved across separate runs of the program and the Android calls behind ads and exit.
 * Most tests load a scene and assert shown objects, scene names and saved preferences after taps;
 * one starts the program as a child process fed through standard input.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void SplashLoadsTheMainMenuAfterOneSecond()
    {
        Load("SplashScene");
        // The scene must still be the splash at 0.98 s and the main menu at 1.0 s.
        Do("wait 0.98");
        Assert.Equal("SplashScene", Engine.SceneName);
        Do("wait 0.02");
        Assert.Equal("MainMenu", Engine.SceneName);
    }

    [Fact]
    public void MainMenuButtons()
    {
        Load("MainMenu");
        Assert.Contains("callAndroid(0)", Do("tap Play"));
        Assert.True(Shown("LevelSelection") && !Shown("MainMenu"));
        Do("tap Back");
        Assert.True(Shown("MainMenu") && !Shown("LevelSelection"));
        Do("tap Play", "tap ToMainMenu");
        Assert.True(Shown("MainMenu") && !Shown("LevelSelection"));
        // Rate, MoreGames and Sound must each play one click through the Canvas.
        Assert.Equal(3, Regex.Matches(Do("tap Rate", "tap MoreGames", "tap Sound"), "Canvas plays click").Count);
        Do("tap Exit");
        Assert.True(Shown("ExitDialog") && !Shown("MainMenu"));
        Do("tap No");
        Assert.True(Shown("MainMenu") && !Shown("ExitDialog"));
        // Confirming exit prints callAndroid(1), the ExitGame call.
        Assert.Contains("callAndroid(1)", Do("tap Exit", "tap Yes"));
        Do("tap No", "tap RemoveAds");
        Assert.Equal("SplashScene", Engine.SceneName);
    }

    [Fact]
    public void ModeSelectionSavesChNoAndShowsThatModesLevels()
    {
        Load("MainMenu");
        Do("tap Mode3");
        // Mode 3 is stored as 2 in ChNo.
        Assert.Equal(2, PlayerPrefs.GetInt("ChNo"));
        Assert.True(Shown("LevelSelection") && Shown("ModeItem3") && !Shown("ModeItem1"));
        Assert.Equal("Mode 3 mission 1", Obj("Level1").transform.Find("Text").GetComponent<Text>().text);
        Do("tap Play", "tap ModeBack");
        Assert.True(Shown("MainMenu"));
    }

    [Fact]
    public void LevelSelectionOpensLevelsUpToTheUnlockLevel()
    {
        Load("MainMenu");
        Preferences.Instance.UnlockLevel = 2;
        // With UnlockLevel 2, level 3 is open and unlocked, while tapping level 4 leaves the scene
        // unchanged because that button is disabled and its lock is shown.
        Do("tap Play", "tap Level4");
        Assert.Equal("MainMenu", Engine.SceneName);
        Assert.True(Get<Button>("Level3").interactable && !Obj("Level3").transform.Find("_lock").gameObject.activeSelf);
        Assert.False(Get<Button>("Level4").interactable || !Obj("Level4").transform.Find("_lock").gameObject.activeSelf);
        Do("tap UnlockLevels");
        // UnlockLevels opens the buttons through Level11, and Level12 stays closed.
        Assert.True(Get<Button>("Level11").interactable && !Get<Button>("Level12").interactable);
        Do("tap Level3");
        Assert.Equal(3, Preferences.Instance.Level);
        Assert.Equal("Gun_Selection", Engine.SceneName);
    }

    [Fact]
    public void ChoosingAPlayerShowsLoading()
    {
        Load("MainMenu");
        Do("tap Player1");
        Assert.True(Shown("Loading") && !Shown("PlayerSelection"));
    }

    [Fact]
    public void ProgressIsKeptAcrossARestartAndResetClearsIt()
    {
        // Each Start runs the program in its own process in one shared temporary working
        // directory, so only what the program saves survives between the two runs.
        string dir = Directory.CreateTempSubdirectory().FullName;
        string Start(params string[] commands)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location)
                { WorkingDirectory = dir, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            using Process game = Process.Start(start);
            // Standard error is drained in the background so the child cannot block on a full pipe
            // while standard output is read.
            game.StandardError.ReadToEndAsync();
            game.StandardInput.Write(string.Join("\n", commands));
            // Closing input ends the command stream, letting the child finish and ReadToEnd
            // return.
            game.StandardInput.Close();
            return game.StandardOutput.ReadToEnd();
        }
        Start("wait 1", "tap Play", "tap UnlockLevels", "tap Level3");
        // The second run must still see levels unlocked through Level11 and start level 3, both
        // chosen in the first run.
        string screens = Start("wait 1", "tap Play", "show", "tap StartPlay", "wait 14", "show");
        Assert.Contains("Level11 (button)", screens);
        Assert.Contains("Level12 (locked)", screens);
        Assert.Contains("== GamePlay", screens);
        Assert.Contains("Objective 3:", screens);

        Preferences.Instance.Score = 5;
        // Reset must clear Score both in memory and under the _score key.
        Preferences.Instance.Reset();
        Assert.Equal(0, PlayerPrefs.GetInt("_score"));
        Assert.Equal(0, Preferences.Instance.Score);
    }

    [Fact]
    public void StartAnimationPlayLoadsLoadingAtNormalSpeed()
    {
        Load("MainMenu");
        // Time is stopped beforehand so the check proves StartPlay restores the normal speed.
        Time.timeScale = 0;
        Do("tap StartPlay");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Loading", Engine.SceneName);
    }

    [Fact]
    public void AdsAndExitReachTheAndroidActivity()
    {
        string calls = Output(() => { Will_ToAndroid.ShowAD(); Will_ToAndroid.ExitGame(); Will_ToAndroid.ShowVideoAD(); });
        // ShowAD, ExitGame and ShowVideoAD must print callAndroid with 0, 1 and 2, in that order.
        Assert.Equal("0 1 2", string.Join(" ", Regex.Matches(calls, @"currentActivity\.callAndroid\((\d)\)").Select(m => m.Groups[1].Value)));
    }
}
