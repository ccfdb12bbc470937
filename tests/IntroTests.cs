/*
 * Plays the intro scene: the story text types out over time, a click after it leads to the Film
 * scene, and a second click there opens main.
 */
using UnityEngine.UI;
using Xunit;

public class IntroTests : GameTest
{
    [Fact]
    public void TheStoryTypesOutAndTwoClicksOpenMain()
    {
        Load(GameScenes.Intro);
        Text story = Find("Canvas/Story").GetComponent<Text>();
        Seconds(2.5f);
        Assert.InRange(story.text.Length, 20, 90);
        Seconds(3f);
        Click("Canvas/Click");
        Seconds(6f);
        Assert.Equal("Film", ActiveScene);
        Click("Canvas/Click");
        Seconds(0.5f);
        Assert.Equal("main", ActiveScene);
    }
}
