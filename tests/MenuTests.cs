/*
 * Loads the title and end scenes over the game scene that the Play constructor opened, then drives
 * them with space presses. The tests check which scene is current, which listed texts show, and
 * when quit is set.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void SpaceOnTheTitleStartsTheGame()
    {
        Engine.Load(Scenes.Title);
        Run(1, "f");
        Run(1);
        Assert.Equal(Scenes.Title, Engine.scene);
        Run(1, "space");
        Assert.Equal("SampleScene", Engine.scene);
    }

    [Fact]
    public void EachSpaceOnTheEndScreenShowsTheNextTextsAndTheSixthQuits()
    {
        Engine.Load("EndScene");
        string[] expected = { "text1", "text1 text2", "text3", "text3 text4", "text5" };
        foreach (var texts in expected)
        {
            Run(1, "space");
            // A frame with no keys between presses makes the next space a fresh key-down again.
            Run(1);
            Assert.Equal(texts, string.Join(" ", Scenes.shown.FindAll(t => t.activeInHierarchy).ConvertAll(t => t.name)));
        }
        Assert.False(Engine.quit);
        Run(1, "space");
        Assert.True(Engine.quit);
    }
}
