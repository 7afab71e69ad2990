/*
 * Xunit tests that drive the game scene through helpers inherited from Play, which place the
 * player by distance and angle, run a number of frames with keys held, and read shown objects and
 * spoken text. Each test then checks the player, hand, water and energy scripts against counts and
 * rates derived from those frames.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : Play
{
    /// <summary>
    /// Single throws unless exactly one of lake0 to lake(nbrLake-1) is shown, so every call also
    /// asserts that.
    /// </summary>
    static int ShownLake() => Enumerable.Range(0, CreateWaterScript.nbrLake).Single(i => Shown("lake" + i));

    [Fact]
    public void OneLakeShowsAndFishingOneShowsAnotherAtRandom()
    {
        var picked = new HashSet<int>();
        // Twenty re-picks only need two distinct lakes to pass, so a random picker rarely fails
        // this.
        for (int i = 0; i < 20; i++)
        {
            int lake = ShownLake();
            picked.Add(lake);
            Find("planet").GetComponent<CreateWaterScript>().SetNewLake(Find("water" + lake));
        }
        Assert.True(picked.Count > 1);
    }

    [Fact]
    public void TheRodInTheWaterCatchesAFishAfterASecondWithThePlayerHeld()
    {
        // Lakes sit at 45 degrees times their index, putting the player beside the shown one.
        StandAt(29, 45 * ShownLake());
        var at = Player.transform.position;
        Run(2, "f");
        Assert.Equal("Fish!", Says);
        // After 2 plus 49 frames no fish is counted yet and the player has not moved despite
        // holding up; the catch lands on frame 52.
        Run(49, "up", "c");
        Assert.False(Move.canMove || Hands.canInteract || Shown("batonOn"));
        Assert.True((Player.transform.position - at).magnitude < 0.01f);
        Assert.Equal(0, Hands.fishNrb);
        Run(1, "f");
        Assert.Equal(1, Hands.fishNrb);
        Assert.True(Move.canMove && Hands.canInteract && Shown("canneOff"));
        Assert.False(Shown("canneOn"));
        // The catch must leave exactly one lake shown.
        ShownLake();
    }

    [Fact]
    public void TheStickInTheFireCooksAFishInFourSeconds()
    {
        Hands.fishNrb = 1;
        Hands.food = 0.5f;
        StandAt(15, 0);
        Run(2, "c");
        float food = Hands.food;
        Assert.Equal("Cook! .", Says);
        Assert.False(Move.canMove || Hands.canInteract);
        Run(50, "c");
        Assert.Equal("Cook! . .", Says);
        Run(50, "c");
        Assert.Equal("Cook! . . .", Says);
        Run(99, "c");
        Assert.Equal(1, Hands.fishNrb);
        Run(1, "c");
        Assert.Equal("Prepared !", Says);
        Assert.Equal(0, Hands.fishNrb);
        Assert.True(Move.canMove && Hands.canInteract);
        // Food is read after the first 2 frames, so 50+50+99+1 = 200 frames drain 0.00015 each
        // before the cooked fish adds 0.2.
        Assert.Equal(food - 200 * 0.00015f + 0.2f, Hands.food, 4);
    }

    [Fact]
    public void CookingCapsFoodAtOne()
    {
        Hands.fishNrb = 1;
        StandAt(15, 0);
        // 202 frames match the full cook above; food is left unset and must end clamped at 1.
        Run(202, "c");
        Assert.Equal("Prepared !", Says);
        Assert.Equal(1f, Hands.food);
    }

    [Fact]
    public void TheFireWithNoFishOnlyRemarks()
    {
        StandAt(15, 0);
        Run(2, "c");
        Assert.Equal("Fire.Woaw.", Says);
        Assert.True(Move.canMove && Hands.canInteract);
        // The remark is cleared again within 250 frames.
        Run(250, "c");
        Assert.Equal(0, Hands.fishNrb);
        Assert.Null(Says);
    }

    [Fact]
    public void FInTheHouseSleepsAndCHidesThePrompt()
    {
        StandAt(15, 180);
        Assert.True(Shown("textDormir"));
        Assert.False(Hands.canInteract);
        Run(1, "c");
        Assert.False(Shown("textDormir") || Shown("batonOn"));
        float sleep = Hands.sleep;
        Run(10, "f");
        Assert.True(Shown("sleepCam") && Hands.isSleep);
        Assert.False(Player.GetComponent<Renderer>().enabled || Shown("canneOn"));
        // Ten frames asleep add 0.0005 each, so sleep rises by 0.005.
        Assert.Equal(sleep + 10 * 0.0005f, Hands.sleep, 4);
    }

    [Fact]
    public void LeavingTheHouseWakesAndShowsThePlayer()
    {
        StandAt(15, 180);
        Run(10, "f");
        Run(40, "up");
        Assert.False(Shown("sleepCam") || Hands.isSleep);
        Assert.True(Hands.canInteract);
        Assert.True(Player.GetComponent<Renderer>().enabled);
    }

    [Fact]
    public void TheHelpImageShowsOnlyWhileInside()
    {
        Assert.False(Shown("instructions"));
        StandAt(15, 90);
        Assert.True(Shown("instructions"));
        StandAt(0, 0);
        Assert.False(Shown("instructions"));
    }

    [Fact]
    public void FOnASpotPlacesTheCaptorAndCHidesThePrompt()
    {
        StandAt(15, 45);
        Assert.True(Shown("prompt0"));
        Run(1, "f");
        Assert.True(Shown("captor0"));
        Assert.False(Shown("spot0") || Shown("prompt0"));
        StandAt(15, 135);
        Run(1, "c");
        Assert.False(Shown("prompt1") || Shown("captor1"));
        StandAt(15, 225);
        Time.captureDeltaTime = 0.01f;
        Run(3, "f");
        Assert.True(Shown("captor2"));
    }

    [Fact]
    public void RunningCaptorsFillTheEnergyAndTheEndingLoads()
    {
        var energy = Find("energy");
        StandAt(15, 45);
        Run(1, "f");
        StandAt(15, 135);
        Run(1, "f");
        float before = energy.GetComponent<EnergieScript>().currentEnrg;
        Run(100);
        float current = energy.GetComponent<EnergieScript>().currentEnrg;
        // Two captors each add 0.00002 per 0.02 s frame, so 100 frames add 0.004.
        Assert.Equal(before + 2 * 100 * 0.00002f, current, 5);
        Assert.Equal(current, energy.GetComponent<Slider>().value, 4);
        Time.captureDeltaTime = 0.01f;
        Run(100);
        // At 0.01 s per frame, 100 frames count as 50, which shows the rate follows elapsed time.
        Assert.Equal(current + 2 * 50 * 0.00002f, energy.GetComponent<EnergieScript>().currentEnrg, 5);
        Time.captureDeltaTime = 0.02f;
        // 0.99997 plus two gains of 0.00002 reaches 1.00001, yet the scene changes only one frame
        // later.
        energy.GetComponent<EnergieScript>().currentEnrg = 0.99997f;
        Run(1);
        Assert.Equal("SampleScene", Engine.scene);
        Run(1);
        Assert.Equal("EndScene", Engine.scene);
    }

    [Fact]
    public void TheLightTurnsAroundThePlanetsRightAxis()
    {
        var light = Find("light").transform;
        var before = light.position;
        Run(50);
        Assert.Equal(0, light.position.x, 3);
        Assert.Equal(before.magnitude, light.position.magnitude, 3);
        // The angle between old and new directions comes from acos of their dot product; 50 frames
        // giving 10 degrees means 0.2 degrees each, with x fixed at 0.
        float turned = System.MathF.Acos(Vector3.Dot(before.normalized, light.position.normalized)) * 180 / System.MathF.PI;
        Assert.Equal(10f, turned, 1);
    }
}
