/*
 * Checks mission setup and the end states: per-level cash targets and start positions, the level 1
 * and 3 special UI, the countdown and pause, winning, failing, and the pause menu buttons. Tests
 * play a level, wait out its intro, then drive buttons and touches through Do and read the mission
 * object, Time.timeScale and PlayerPrefs.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class MissionTests : Game
{
    /// <summary>
    /// Each pair is a level and the cash that completes it; the targets match 30 per objective, for
    /// example 90 for level 2's three enemies.
    /// </summary>
    [Theory]
    [InlineData(1, 100)] [InlineData(2, 90)] [InlineData(3, 240)] [InlineData(4, 120)] [InlineData(5, 180)]
    [InlineData(6, 150)] [InlineData(7, 60)] [InlineData(8, 150)] [InlineData(9, 240)] [InlineData(10, 210)]
    [InlineData(11, 360)] [InlineData(12, 240)] [InlineData(13, 540)] [InlineData(14, 300)] [InlineData(15, 300)]
    [InlineData(16, 720)] [InlineData(17, 270)] [InlineData(18, 300)] [InlineData(19, 150)] [InlineData(20, 210)]
    public void J6_EachLevelSetsUpItsMission(int level, int cashTarget)
    {
        // The score starts at a stale 55 so the final assert proves that starting a level resets
        // it to 0.
        GamePlay.Score = 55;
        Play(level);
        Do("wait 5");
        var mission = Mission;
        // TotalCash is non-public, so it is read by reflection from the live mission instance.
        Assert.Equal(cashTarget, typeof(GamePlay).GetField("TotalCash", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mission));
        Assert.Equal(mission.fullConvoText, mission.DiscriptionText.text);
        Assert.NotEmpty(mission.DiscriptionText.text);
        Assert.Equal(mission.PlayerPoints[level - 1].transform.position, mission.Player.transform.position);
        Assert.True(Find("L" + level).activeSelf);
        // level % 20 + 1 names the next level, wrapping 20 to 1, whose root object must not be
        // present.
        Assert.Null(Find("L" + (level % 20 + 1)));
        // Only levels 1 and 3 enable IndicatorScript and list the mission as an off-screen target.
        Assert.Equal(level == 1 || level == 3, mission.GetComponent<IndicatorScript>().enabled);
        Assert.Equal(level == 1 || level == 3, mission.GetComponent<Greyman.OffScreenIndicator>().targets.Contains(mission.transform));
        Assert.Equal(0, GamePlay.Score);
    }

    [Fact]
    public void J6_LevelOneShowsItsTutorialAndLevelThreeItsFlight()
    {
        Play(1);
        Assert.True(Mission.tutorialPanel.activeSelf);
        Assert.True(Mission.instructionforlevel1.activeSelf);
        Assert.True(Mission.MainTutorialObj.activeSelf);
        Assert.False(Mission.Punch.activeSelf || Mission.Kick.activeSelf || Mission.Fly.activeSelf);
        Play(3);
        Assert.False(Mission.pausebtn.activeSelf || Mission.healthui.activeSelf || Mission.tutorialPanel.activeSelf);
        Assert.True(Mission.Fly.activeSelf && Mission.ArrowFly.activeSelf && Mission.flyDes.activeSelf);
    }

    [Fact]
    public void J7_DesokStartsTheCountdownWhichHoldsWhilePaused()
    {
        Play(2);
        Do("wait 1");
        // The clock reads zero until Desok, and 1.4 s later shows 3:58, consistent with a
        // four-minute countdown.
        Assert.Equal("00 : 00", Mission.TimerText.text);
        Do("press Desok", "wait 1.4");
        Assert.Equal(" 03 : 58", Mission.TimerText.text);
        Do("press Pause", "wait 0.05");
        // Pause sets timeScale to 0, so the timer stays at its held value across 2 s.
        float held = Mission.Timer;
        Do("wait 2");
        Assert.Equal(held, Mission.Timer);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void J8_WinningPaysOnceRaisesTheUnlockAndShowsTheRatePanel()
    {
        Launch();
        PlayerPrefs.SetInt("ToatalUnlockLevels", 2);
        PlayerPrefs.SetInt("TotalCash", 500);
        Do("press Play", "wait 0.1", "press Level2", "wait 5", "press Desok", "press Pause", "wait 0.1", "press Resume", "wait 0.1");
        Kill("Enemy1");
        Kill("Enemy2");
        Kill("Enemy3");
        // Three kills pay 90, level 2's target; the rate panel appears between 2.2 and 2.8 s later
        // and the timer stops while it is shown.
        Assert.Equal(90, GamePlay.Score);
        Do("wait 2.2");
        Assert.False(Mission.RatePnl.activeInHierarchy);
        Do("wait 0.6");
        Assert.True(Mission.RatePnl.activeInHierarchy);
        Assert.False(Mission.CompletePnl.activeSelf);
        float held = Mission.Timer;
        Do("wait 1");
        Assert.Equal(held, Mission.Timer);
        Do("press RateNo", "wait 2");
        Assert.True(Mission.CompletePnl.activeSelf);
        Assert.False(Mission.RatePnl.activeInHierarchy);
        Assert.True(Mission.NextButton.activeSelf);
        // Closing the rate panel shows completion, adds the 90 to the saved 500 for 590 and raises
        // the unlock count from 2 to 3.
        Assert.Equal(590, PlayerPrefs.GetInt("TotalCash"));
        Assert.Equal("590", Mission.TotalCashText.text);
        Assert.Equal(3, PlayerPrefs.GetInt("ToatalUnlockLevels"));
    }

    [Fact]
    public void J9_HealthAtZeroFailsAfterThreeSecondsAndKeepsTheCash()
    {
        Start(2);
        Kill("Enemy1");
        Do("event Enemy2 FncAttack true");
        // With FncAttack on, ten hand hits drop HP to zero; the fail panel shows about 3 s later.
        for (int i = 0; i < 10; i++) Do("touch Enemy2Hand " + Player);
        Do("wait 2.9");
        Assert.False(Mission.FailPnl.activeSelf);
        Do("wait 0.2");
        Assert.True(Mission.FailPnl.activeSelf);
        Do("wait 1");
        // The 30 from the one kill is still banked to TotalCash on failure.
        Assert.Equal(30, PlayerPrefs.GetInt("TotalCash"));
        Assert.Equal("30", Mission.Levelfailcashtext.text);
    }

    [Fact]
    public void J10_PauseResumeRestartMenuAndNext()
    {
        Start(2);
        Do("press Pause", "wait 0.05");
        Assert.True(Mission.PausePnl.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        // Resume keeps timeScale at 0 for one short frame before restoring 1.
        Do("press Resume");
        Assert.Equal(0f, Time.timeScale);
        Do("wait 0.034");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Mission.GamePnl.activeSelf);
        var before = Mission;
        // Restart destroys the old mission object and reopens the description panel on the new
        // one.
        Do("press Pause", "wait 0.05", "press Restart", "wait 0.05");
        Assert.False(before);
        Assert.True(Mission.DesPnl.activeSelf);
        Do("press Desok", "press Pause", "wait 0.05", "press Menu", "wait 0.05");
        Assert.Equal("Menu", UnityEngine.SceneManagement.SceneManager.activeSceneName);
        Assert.True(Menu.MenuPnl.activeSelf);
        // Completing level 7 and pressing Next returns to the menu with the level panel open.
        Do("press Play", "wait 0.05", "press Level7", "wait 5", "press Desok", "touch Hospital " + Player, "touch Point7 " + Player, "wait 3.2");
        Do("press Next", "wait 0.1");
        Assert.True(Menu.LevelPnl.activeSelf);
        Assert.False(Menu.MenuPnl.activeSelf);
    }
}
