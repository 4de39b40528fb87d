/*
 * Each test subclasses Level, so the new instance xUnit makes per test builds a fresh scene. The
 * test then drives that scene with frames and triggers and checks the Now snapshot.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Level
{
    [Fact]
    public void HazardDrivesForwardUntilAnObstacle()
    {
        Frame(20);
        Assert.InRange(Now.hazard.Value.Z, 2, 4);
        Trigger("Hazard", "Player");
        Assert.NotNull(Now.hazard);
        Trigger("Hazard", "Rock");
        Assert.Null(Now.hazard);
    }

    [Fact]
    public void OnlyTheCharacterLoadsLevel4()
    {
        Trigger("IslaFinal", "Rock");
        Assert.Null(Now.scene);
        Trigger("IslaFinal", "Player");
        Assert.Equal("Level4", Now.scene);
    }

    [Fact]
    public void PlatformGlowsInRangeUntilThePlayerLands()
    {
        // Record equality compares every field, and hazard is copied from Now so it never decides
        // the result.
        void Check(Color color, bool on) => Assert.Equal(new State(color, on, on, Now.hazard, null), Now);
        Frame(5.5f);
        Check(Color.white, false);
        Frame(5);
        Check(Color.yellow, true);
        Trigger("Platform", "Player");
        Check(Color.white, false);
        Frame(5);
        Check(Color.white, false);
    }
}
