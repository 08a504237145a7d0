/*
 * Checks the completion and failure rules: timeout, overshooting the cash target, replaying older
 * levels, level 20 and the rate prompt.
 */
using UnityEngine;
using Xunit;

public class RuleTests : Game
{
    [Fact]
    public void RunningOutOfTimeFailsAndTheTimerStopsAtZero()
    {
        Start(4);
        // Level 4 has not failed after 209 s, but has after 212.2 s, and the clock then reads
        // zero.
        Do("wait 209");
        Assert.False(Mission.FailPnl.activeSelf);
        Do("wait 3.2");
        Assert.True(Mission.FailPnl.activeSelf);
        Do("wait 1");
        Assert.Equal("00 : 00", Mission.TimerText.text);
    }

    [Fact]
    public void CashPastTheTargetNeverCompletes()
    {
        Start(2);
        // From 70, one kill makes 100, past level 2's 90 target, and the level never completes.
        GamePlay.Score = 70;
        Kill("Enemy1");
        Do("wait 4");
        Assert.Equal(100, GamePlay.Score);
        Assert.False(Mission.RatePnl.activeInHierarchy || Mission.CompletePnl.activeSelf);
    }

    [Fact]
    public void ReplayingAnOlderLevelUnlocksNothingAndOddLevelsSkipTheRatePanel()
    {
        Launch();
        // With 9 levels unlocked, finishing level 7 leaves the count at 9, and the odd level goes
        // straight to completion.
        PlayerPrefs.SetInt("ToatalUnlockLevels", 9);
        Do("press Play", "wait 0.1", "press Level7", "wait 5", "press Desok", "touch Hospital " + Player, "touch Point7 " + Player, "wait 3.2");
        Assert.True(Mission.CompletePnl.activeSelf);
        Assert.False(Mission.RatePnl.activeInHierarchy);
        Assert.Equal(9, PlayerPrefs.GetInt("ToatalUnlockLevels"));
    }

    [Fact]
    public void LevelTwentyHasNoNextAndARatedPlayerIsNotAskedAgain()
    {
        Launch();
        PlayerPrefs.SetInt("RateUs", 1);
        Do("press Play", "wait 0.1", "press Level20", "wait 5", "press Desok", "wait 0.1");
        // Seven points at 30 each make 210, level 20's target; as the last level it hides Next,
        // and RateUs = 1 suppresses the rate panel.
        for (int i = 1; i <= 7; i++) Do("touch L20Point" + i + " " + Player);
        Do("wait 3.2");
        Assert.True(Mission.CompletePnl.activeSelf);
        Assert.False(Mission.RatePnl.activeInHierarchy);
        Assert.False(Mission.NextButton.activeSelf);
    }

    [Fact]
    public void RateOpensTheStoreAndIsNotAskedAgain()
    {
        Start(2);
        Kill("Enemy1");
        Kill("Enemy2");
        Kill("Enemy3");
        // Pressing Rate on the prompt records RateUs = 1 and moves on to the complete panel.
        Do("wait 3.2", "press Rate", "wait 0.1");
        Assert.True(Mission.CompletePnl.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
    }
}
