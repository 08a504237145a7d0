/*
 * Checks the level 4 traffic: the car's wheel spin and waypoint loop, its stop while touched, and
 * the pedestrian's walk loop. Progress is read from each NavMeshAgent's destination, compared with
 * the waypoint object positions.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class TrafficTests : Game
{
    /// <summary>
    /// The agent's destination is the waypoint it is currently heading to.
    /// </summary>
    static Vector3 Heading(string walker) { return Find(walker).GetComponent<NavMeshAgent>().destination; }
    static Vector3 At(string point) { return Find(point).transform.position; }

    [Fact]
    public void J19_TheCarLoopsItsWaypointsAndStopsWhileTouched()
    {
        Play(4);
        var wheel = Find("Wheel1").transform;
        float angle = wheel.rotation.eulerAngles.x;
        Do("wait 0.1");
        // The wheel turns 21 degrees per 0.1 s; the modulo keeps the expected angle within 0 to
        // 360 like eulerAngles does.
        Assert.Equal((angle + 21) % 360, wheel.rotation.eulerAngles.x, 3);
        // While the player touches the car, neither position nor wheel angle changes and no
        // inactive-agent error is logged; leaving resumes both.
        Do("wait 5.9", "touch Car " + Player);
        var stopped = Find("Car").transform.position;
        angle = wheel.rotation.eulerAngles.x;
        Do("wait 1");
        Assert.DoesNotContain("inactive agent", Log);
        Assert.Equal(stopped, Find("Car").transform.position);
        Assert.Equal(angle, wheel.rotation.eulerAngles.x);
        Do("leave Car " + Player, "wait 0.1");
        Assert.NotEqual(stopped, Find("Car").transform.position);
        Assert.NotEqual(angle, wheel.rotation.eulerAngles.x);
        // After leaving, the car's destination cycles CarPoint3, CarPoint1, CarPoint2 at the times
        // asserted.
        Do("wait 12");
        Assert.Equal(At("CarPoint3"), Heading("Car"));
        Do("wait 23");
        Assert.Equal(At("CarPoint1"), Heading("Car"));
        Do("wait 8");
        Assert.Equal(At("CarPoint2"), Heading("Car"));
    }

    [Fact]
    public void J20_ThePedestrianWalksItsPointsInALoop()
    {
        Play(4);
        Do("wait 1");
        // The pedestrian moves on every 3 s and returns from WalkPoint3 to WalkPoint1.
        Assert.Equal(At("WalkPoint1"), Heading("Pedestrian"));
        Do("wait 3");
        Assert.Equal(At("WalkPoint2"), Heading("Pedestrian"));
        Do("wait 3");
        Assert.Equal(At("WalkPoint3"), Heading("Pedestrian"));
        Do("wait 3");
        Assert.Equal(At("WalkPoint1"), Heading("Pedestrian"));
    }
}
