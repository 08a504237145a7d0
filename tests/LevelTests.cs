/*
 * Checks level-specific objectives: flight rings and points, the level 7 rescue, the level 1
 * tutorial sequence, the level 3 flight hints and the level 2 boss conversation. Tests start a
 * level, send touch, press and wait commands through Do, and read the score, the mission's panels
 * and the off-screen indicator's target list. Scores move in steps of 30 per objective, with
 * smaller steps only in the tutorial.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class LevelTests : Game
{
    /// <summary>
    /// The off-screen indicator lives on the mission object, so this re-reads it on each access,
    /// and a restarted mission's component is used.
    /// </summary>
    static Greyman.OffScreenIndicator Indicator { get { return Mission.GetComponent<Greyman.OffScreenIndicator>(); } }

    [Fact]
    public void J14_FlightPointsPayOnceAndTheSeventhRevealsTheGreenPoint()
    {
        Start(3);
        var move = Object.FindObjectOfType<MoveBehaviour>();
        var ring = Find("Ring1");
        // Rings only pay when the player touches them; a touch from the car leaves the score at 0
        // and the ring active.
        Do("touch Ring1 Car");
        Assert.Equal(0, GamePlay.Score);
        Assert.True(ring.activeSelf);
        // A paid ring is deactivated and taken off the minimap and indicator lists in the same
        // step, then destroyed one frame later.
        Do("touch Ring1 " + Player);
        Assert.Equal(30, GamePlay.Score);
        Assert.False(ring.activeSelf);
        Assert.False(ring.GetComponent<bl_MiniMapItem>().enabled);
        Assert.DoesNotContain(ring.transform, Indicator.targets);
        Assert.Contains(move.triggerSound, move.GetComponent<AudioSource>().played);
        Do("wait 0.05");
        Assert.False(ring);
        // Rings 2 to 6 bring the score to 180 and the level three flag stays false until the
        // seventh ring makes it 210.
        for (int i = 2; i <= 6; i++) Do("touch Ring" + i + " " + Player);
        Assert.False(Particles.LevelThreeCheck);
        Do("touch Ring7 " + Player);
        Assert.Equal(210, GamePlay.Score);
        Assert.True(Particles.LevelThreeCheck);
        Do("wait 0.05");
        // The green point and its description appear a frame after the seventh ring, and touching
        // it adds 30 to reach 240, level 3's target, so the complete panel shows after the 3 s
        // delay.
        Assert.True(Find("GreenPoint") && Find("GreenDes"));
        Assert.True(Particles.LevelThreeCheck);
        Do("touch GreenPoint " + Player, "wait 3.2");
        Assert.Equal(240, GamePlay.Score);
        Assert.True(Mission.CompletePnl.activeSelf);
    }

    [Fact]
    public void FlightPointPaysOnceWhenTouchedTwice()
    {
        Start(7);
        // Two touches in the same step still pay only 30, and the point is gone a frame later.
        Do("touch Point7 " + Player, "touch Point7 " + Player);
        Assert.Equal(30, GamePlay.Score);
        Do("wait 0.05");
        Assert.Null(Find("Point7"));
    }

    [Fact]
    public void J15_TheRescueRevealsTheEnemyAndLevelSevensThreshold()
    {
        Start(7);
        var hospital = Find("Hospital");
        var injured = Find("Injured");
        var move = Object.FindObjectOfType<MoveBehaviour>();
        Assert.Contains(hospital.transform, Indicator.targets);
        // The hospital pays 30 even when touched twice, reveals the rescue enemy and drop
        // description, hides the injured figure and the marker, and plays the trigger sound then
        // the money sound.
        Do("touch Hospital " + Player, "touch Hospital " + Player);
        Assert.Equal(30, GamePlay.Score);
        Assert.NotNull(Find("RescueEnemy"));
        Assert.NotNull(Find("DropDes"));
        Assert.Null(Find("HospitalMarker"));
        Assert.False(injured.activeSelf);
        Assert.DoesNotContain(hospital.transform, Indicator.targets);
        Assert.Equal(new[] { move.triggerSound, move.moneySound }, move.GetComponent<AudioSource>().played.Take(2));
        // Point7 adds 30 to reach 60, level 7's target, and shows the level 7 description and
        // green point.
        Do("touch Point7 " + Player);
        Assert.Equal(60, GamePlay.Score);
        Assert.NotNull(Find("L7Des"));
        Assert.NotNull(Find("L7Green"));
    }

    [Fact]
    public void J16_LevelOneTutorialStepByStep()
    {
        Play(1);
        // Dismissing the three intro panels hides the tutorial but keeps the joysticks hidden
        // until a drag has been made and released.
        Do("wait 4", "press Desok", "press Ok1", "press Ok2", "wait 0.1");
        Assert.False(Mission.MainTutorialObj.activeSelf || Mission.Des1.activeSelf || Mission.Des2.activeSelf);
        Assert.False(Mission.Joysticks.activeSelf);
        Do("drag 1 0", "wait 0.1", "drag 0 0", "wait 0.05");
        Assert.True(Mission.Joysticks.activeSelf);
        Assert.Equal("Use joystick to move", Mission.MainTextTut.text);
        // The tutorial pays 10 for the first waypoint and moves it to Nextpos, 20 for the second
        // and 10 for the run point, giving 40.
        Do("touch Waypoint " + Player);
        Assert.Equal(10, GamePlay.Score);
        Assert.Equal(Find("Nextpos").transform.position, Find("Waypoint").transform.position);
        Assert.Equal("Use this Button to Run", Mission.MainTextTut.text);
        Assert.True(Find("RunArrow").activeSelf);
        Do("touch Waypoint " + Player);
        Assert.Equal(30, GamePlay.Score);
        Assert.Equal("Use this button to punch", Mission.MainTextTut.text);
        Assert.True(Mission.Punch.activeSelf);
        Do("hit RunPoint " + Player);
        Assert.Equal(40, GamePlay.Score);
        // Two punches unlock the kick hint, and only the kick spawns the tutorial enemies.
        Do("press Punch", "press Punch", "wait 0.05");
        Assert.True(Mission.Kick.activeSelf);
        Assert.Equal("You can kick using this button", Mission.MainTextTut.text);
        Assert.Null(Find("TutorialEnemies"));
        Do("press Kick", "wait 0.05");
        Assert.NotNull(Find("TutorialEnemies"));
        Do("press Tutorial");
        Assert.True(Mission.TutorialPnl.activeSelf);
        Do("press ok");
        Assert.False(Mission.TutorialPnl.activeSelf);
        // Two kills at 30 each bring the score from 40 to 100, level 1's target, so the level
        // completes and unlocks level 2.
        Kill("TutorialEnemy1");
        Kill("TutorialEnemy2");
        Do("wait 3.2");
        Assert.True(Mission.CompletePnl.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("ToatalUnlockLevels"));
        // On level 2 the punch-count hint no longer fires, so the kick tutorial text never
        // appears.
        Start(2);
        Do("press Punch", "wait 0.6", "press Punch", "wait 0.05");
        Assert.NotEqual("You can kick using this button", Mission.MainTextTut.text);
    }

    [Fact]
    public void J17_LevelThreeHintFollowsFlightAndRingsGetIndicators()
    {
        Start(3);
        // All seven rings carry AddIndicatorToIt and are registered as indicator targets from the
        // start.
        var rings = Enumerable.Range(1, 7).Select(i => Find("Ring" + i)).ToArray();
        Assert.All(rings, r => Assert.NotNull(r.GetComponent<AddIndicatorToIt>()));
        Assert.All(rings, r => Assert.Contains(r.transform, Indicator.targets));
        Assert.Equal("Use this button to fly ", Mission.MainTextTutForLevelThree.text);
        Assert.True(Find("FlyArrow").activeSelf);
        // Flying swaps the hint to the ring text and destroys the fly arrow; passing all rings
        // sets the green point text and creates a new arrow.
        Do("press Fly", "wait 0.05");
        Assert.Equal("Pass through these ring ", Mission.MainTextTutForLevelThree.text);
        Assert.Null(Find("FlyArrow"));
        foreach (var ring in rings) Do("touch " + ring.name + " " + Player);
        Do("wait 0.1");
        Assert.Equal("Go Toward Green point  ", Mission.MainTextTutForLevelThree.text);
        Assert.NotNull(Find("FlyArrow"));
    }

    [Fact]
    public void J18_TheBossBriefsLevelTwo()
    {
        Start(2);
        var boss = Object.FindObjectOfType<BossScript>();
        // Touching the boss opens the conversation after a 1 s wait, and a second touch is
        // rejected.
        Do("touch Boss " + Player, "wait 1");
        Assert.False(boss.cf2.activeSelf);
        Assert.Equal("Hello Collin...!!!", boss.conversationText.text);
        Assert.NotNull(Host.Do("touch Boss " + Player));
        // Each BossOk advances one line after its typing delay; the last closes the panel and
        // shows cf2.
        Do("press BossOk", "wait 2");
        Assert.Equal("its not safe to hang around without any weapon..!!", boss.conversationText.text);
        Do("press BossOk", "wait 4");
        Assert.StartsWith("Deliver my stuff loaded on truck.", boss.conversationText.text);
        Do("press BossOk", "wait 1");
        Assert.Equal("--deliver stuff..", boss.conversationText.text);
        Do("press BossOk");
        Assert.False(boss.convoPanel.activeSelf);
        Assert.True(boss.cf2.activeSelf);
    }
}
