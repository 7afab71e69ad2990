/*
 * Drives the game scene's player with held keys and direct field changes, then checks positions,
 * rotations, shown objects and HUD values. Each test starts from the Play constructor, which
 * resets captureDeltaTime to 0.02 s, loads SampleScene and runs two frames; some expectations
 * count those two frames. Tests that need a clean start call Engine.Load again, which also clears
 * quit and the held keys. Tests that lower captureDeltaTime check that drains, jets and turns
 * follow game time rather than frame count.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : Play
{
    [Fact]
    public void ArrowsWalkOverTheCurvedSurfaceUnlessMovementIsLocked()
    {
        Run(20, "up", "right");
        var at = Player.transform.position;
        Assert.True(at.x > 0.7f && at.z > 0.7f);
        // 10.5 is the planet's radius of 10 plus the player's radius of 0.5, so walking keeps the
        // player on the surface.
        Assert.Equal(10.5f, at.magnitude, 2);
        Assert.True(Move.isLand);
        Move.canMove = false;
        Run(20, "up");
        // Allows only 0.01 of drift over 20 frames once canMove is off.
        Assert.True((Player.transform.position - at).magnitude < 0.01f);
    }

    [Fact]
    public void DAndQTurnOppositeWaysAndAAndEShowTheSideJets()
    {
        Run(10, "d", "a", "e");
        Assert.True(Shown("effectLeft") && Shown("effectRight"));
        float turned = Player.transform.right.z;
        Run(1);
        Assert.False(Shown("effectLeft") || Shown("effectRight"));
        // The reload gives a fresh player facing the start again, so q's turn is measured from the
        // same heading as d's.
        Engine.Load("SampleScene");
        Run(10, "q");
        // Opposite signs of right.z after d and after q mean the two keys turned the player
        // opposite ways.
        Assert.True(turned * Player.transform.right.z < 0);
    }

    [Fact]
    public void SpaceJetsWhileBoostLastsAndBoostRefillsOnTheGround()
    {
        float full = Move.boost;
        Run(1, "space");
        Assert.True(Move.isJump);
        Run(30, "space");
        Assert.False(Move.isLand);
        Assert.True(Player.transform.position.y > 12);
        // The expectation is 0.002 of boost per frame with space held: 1 + 30 = 31 frames gives
        // full − 0.062.
        Assert.Equal(full - 31 * 0.002f, Move.boost, 4);
        Run(300);
        Assert.True(Move.isLand);
        Assert.True(Move.boost > full - 31 * 0.002f + 0.005f);
    }

    [Fact]
    public void JetsAndTurnsGoByGameTimeNotFrames()
    {
        Run(31, "space", "d");
        var at = Player.transform;
        float high = at.position.y, turned = at.right.z, boost = Move.boost;
        Engine.Load("SampleScene");
        Run(2);
        Time.captureDeltaTime = 0.01f;
        Run(62, "space", "d");
        // 62 frames × 0.01 s matches 31 × 0.02 s = 0.62 s of game time, so the boost spent must
        // match to four places.
        Assert.Equal(boost, Move.boost, 4);
        Assert.InRange(Player.transform.position.y, high - 0.3f, high + 0.3f);
        Assert.InRange(Player.transform.right.z, turned - 0.05f, turned + 0.05f);
    }

    [Fact]
    public void WithNoBoostSpaceDoesNotJump()
    {
        Move.boost = 0;
        Run(1, "space");
        Assert.False(Move.isJump);
        Run(20, "space");
        Assert.True(Move.isLand);
        // With boost at 0, the player must still rest at 10.5, the surface height, after 20 frames
        // of space.
        Assert.Equal(10.5f, Player.transform.position.y, 2);
    }

    [Fact]
    public void ThePlanetPullsThePlayerInAndTurnsItsUpAway()
    {
        Assert.False(Player.GetComponent<Rigidbody>().useGravity);
        // Starts 2.5 above the surface on the +x axis. After one frame, up must already point
        // along +x, away from the centre, and 100 frames later the player rests at x = 10.5.
        Player.transform.position = new Vector3(13, 0, 0);
        Run(1);
        Assert.False(Move.isLand);
        Assert.Equal(1f, Player.transform.up.x, 2);
        Run(100);
        Assert.True(Move.isLand);
        Assert.Equal(10.5f, Player.transform.position.x, 2);
    }

    [Fact]
    public void FRaisesTheRodAndCTheStickWhileHeldUnlessInteractionIsBlocked()
    {
        Run(1, "f", "c");
        Assert.True(Shown("canneOn") && Shown("batonOn"));
        Assert.False(Shown("canneOff") || Shown("batonOff"));
        Run(1);
        Assert.True(Shown("canneOff") && Shown("batonOff"));
        Assert.False(Shown("canneOn") || Shown("batonOn"));
        Hands.canInteract = false;
        Run(1, "f", "c");
        Assert.False(Shown("canneOn") || Shown("batonOn"));
    }

    [Fact]
    public void FoodAndSleepDrainAndTheHudShowsThem()
    {
        Hands.fishNrb = 3;
        Move.boost = 0.5f;
        Run(100);
        // 102 frames is the constructor's 2 plus these 100, so food drops 0.00015 and sleep drops
        // 0.0001 per 0.02 s frame.
        Assert.Equal(1f - 102 * 0.00015f, Hands.food, 4);
        Assert.Equal(1f - 102 * 0.0001f, Hands.sleep, 4);
        Assert.Equal(Hands.food, Find("foodBar").GetComponent<Scrollbar>().size);
        Assert.Equal(Hands.sleep, Find("sleepBar").GetComponent<Scrollbar>().size);
        Assert.Equal(Move.boost, Find("boostBar").GetComponent<Scrollbar>().size);
        Assert.Equal("3", Find("fishText").GetComponent<Text>().text);
        Assert.False(Engine.quit);
        Time.captureDeltaTime = 0.01f;
        Run(100);
        // The 100 frames at 0.01 s count as 50 frames' worth at 0.02 s, so 102 + 50 = 152.
        Assert.Equal(1f - 152 * 0.00015f, Hands.food, 4);
        Assert.Equal(1f - 152 * 0.0001f, Hands.sleep, 4);
    }

    [Fact]
    public void RunningOutOfFoodOrSleepQuits()
    {
        Hands.food = 0;
        Run(1);
        Assert.True(Engine.quit);
        // Reloading clears Engine.quit, so the second check sees only the quit caused by sleep
        // running out.
        Engine.Load("SampleScene");
        Run(1);
        Hands.sleep = 0;
        Run(1);
        Assert.True(Engine.quit);
    }

    [Fact]
    public void TheBubbleHidesOneSecondAfterTheMessage()
    {
        Hands.PepeSay("Hello");
        // 50 frames × 0.02 s = 1 s: the bubble is still up after 49 frames and gone with its text
        // on the 50th.
        Run(49);
        Assert.True(Shown("bubble"));
        Assert.Equal("Hello", Says);
        Run(1);
        Assert.False(Shown("bubble"));
        Assert.Null(Says);
    }

    [Fact]
    public void TheJumpAnimationFollowsThePlayerLeavingTheGround()
    {
        var animator = Find("model").GetComponent<Animator>();
        Assert.False(animator.GetBool("PlayerIsJump"));
        Run(5, "space");
        Assert.True(animator.GetBool("PlayerIsJump"));
        Run(300);
        Assert.False(animator.GetBool("PlayerIsJump"));
    }
}
