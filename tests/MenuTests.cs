/*
 * Checks the main menu: first-launch preferences, volume sliders, panel navigation, quit, external
 * links, the rewarded video, the shop and level selection. Each test launches the menu scene,
 * drives its buttons with Do and checks panels, PlayerPrefs, audio volumes, console output and the
 * log.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void J1_FirstLaunchSeedsProgressAndRestoresTheVolumes()
    {
        PlayerPrefs.SetFloat("MusicVolume", 0.3f);
        PlayerPrefs.SetFloat("SoundVolume", 0.6f);
        Launch();
        // GetInt defaults of -1 show that TotalCash and RateUs were actually written as 0 on first
        // launch, not just missing.
        Assert.Equal(new[] { 0, 1, 1, 0 }, new[] { PlayerPrefs.GetInt("TotalCash", -1), PlayerPrefs.GetInt("LevelNumber"), PlayerPrefs.GetInt("ToatalUnlockLevels"), PlayerPrefs.GetInt("RateUs", -1) });
        // Saved volumes set before launch reach both the sliders and the audio sources.
        Assert.Equal(0.3f, Menu.MusicSlider.value);
        Assert.Equal(0.3f, Menu.MusicAudioSource.volume);
        Assert.Equal(0.6f, Menu.soundSlider.value);
        Assert.Equal(0.6f, Menu.SoundAudioSource.volume);
        Assert.True(Menu.MenuPnl.activeSelf);
        Assert.False(Menu.LevelPnl.activeSelf);
        Assert.Contains("Ads: banner at top", Log);
    }

    [Fact]
    public void J1_VolumesDefaultToFull()
    {
        // With no saved volumes, both default to 1.
        Launch();
        Assert.Equal(1f, Menu.MusicSlider.value);
        Assert.Equal(1f, Menu.SoundAudioSource.volume);
    }

    [Fact]
    public void J2_PanelsOpenAndCloseAndYesQuits()
    {
        bool quit = false;
        Action onQuit = () => quit = true;
        // The quit hook is removed in finally, so a failed assertion doesn't leave it attached for
        // later tests.
        Application.quitting += onQuit;
        try
        {
            Launch();
            Do("press Setting", "wait 0.05");
            Assert.True(Menu.settingPnl.activeSelf);
            Do("press Back", "wait 0.05");
            Assert.True(Menu.MenuPnl.activeSelf);
            Do("press Exit", "wait 0.05");
            Assert.True(Menu.EscapePnl.activeSelf);
            Do("press No", "wait 0.05");
            Assert.True(Menu.MenuPnl.activeSelf);
            Assert.False(quit);
            Do("press Exit", "wait 0.05", "press Yes");
            Assert.True(quit);
            Launch();
            Do("press Play", "wait 0.05");
            Assert.True(Menu.LevelPnl.activeSelf);
            Assert.False(Menu.MenuPnl.activeSelf);
        }
        finally { Application.quitting -= onQuit; }
    }

    [Fact]
    public void J3_LinksRewardAndShop()
    {
        var console = Console.Out;
        var output = new StringWriter();
        // OpenURL is written to the console, so output is captured here and the console is
        // restored in finally before the asserts.
        Console.SetOut(output);
        try
        {
            Launch();
            // coinsBool is cleared first, so only the watched video can have set it true.
            MenuManager.coinsBool = false;
            Do("press Rate", "press More", "press WatchVideo");
        }
        finally { Console.SetOut(console); }
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.nightheroes", output.ToString());
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", output.ToString());
        Assert.Contains("Ads: rewarded video", Log);
        Assert.True(MenuManager.coinsBool);
        Do("press BuyPlayer", "wait 0.05");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void J4_SlidersAreSavedAndAppliedEveryFrame()
    {
        Launch();
        // The slider values are saved to PlayerPrefs; sound drives AudioListener.volume while the
        // music source ignores listener volume, so the two settings stay independent.
        Do("press Setting", "wait 0.05", "slide MusicSlider 0.4", "slide SoundSlider 0.25", "wait 0.1");
        Assert.Equal(0.4f, PlayerPrefs.GetFloat("MusicVolume"));
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("SoundVolume"));
        Assert.Equal(0.4f, Menu.MusicAudioSource.volume);
        Assert.Equal(0.25f, AudioListener.volume);
        Assert.True(Menu.MusicAudioSource.ignoreListenerVolume);
        Assert.True(Menu.RemoveAds.gameObject.activeSelf);
        // The RemoveAds button is checked each frame, so setting the preference hides it by the
        // next wait.
        PlayerPrefs.SetInt("RemoveAds", 1);
        Do("wait 0.05");
        Assert.False(Menu.RemoveAds.gameObject.activeSelf);
    }

    [Fact]
    public void J5_ALevelButtonSavesTheLevelAndLoadsTheMission()
    {
        Launch();
        Do("press Play", "wait 0.05");
        var loading = Menu.LoadingPnl;
        File.Delete(Debug.LogFile);
        // Picking level 5 saves the level number and shows an interstitial ad at once; the loading
        // panel and mission scene index 2 follow within a frame.
        Do("press Level5");
        Assert.Equal(5, PlayerPrefs.GetInt("LevelNumber"));
        Assert.Contains("Ads: interstitial", Log);
        Do("wait 0.034");
        Assert.True(loading.activeSelf);
        Assert.Equal(2, Application.loadedLevel);
        Assert.NotNull(Mission);
    }
}
