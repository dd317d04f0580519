/*
 * Each test replays one car select, tuning or level scenario and checks the saved PlayerPrefs
 * values and the spawned wheels against fixed numbers.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The faults that broke car select, tuning and the first level (jump rotation's is in JobTests).
public class FaultTests : GameTest
{
    [Fact]
    public void CoinsAreChargedAndPaidFromTheSavedTotal()
    {
        PlayerPrefs.SetInt("Coins", 15);
        // Visiting the menu starts the ad agent, so the video adds 5 to the saved 15; buying Car2
        // for 20 then leaves 0.
        Open(0);
        Open(22);
        Run("click SuperSonicVideoLorromex RunVideo");
        Assert.Equal("20", Get<Text>("CoinsCount").text);
        Run("click Car2 CarClikced");
        Assert.Equal(1, PlayerPrefs.GetInt("Car2"));
        Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
        // The agent stays started, so after reopening car select the video's 5 and the offer
        // wall's 20 take 100 to 125.
        PlayerPrefs.SetInt("Coins", 100);
        Open(22);
        Run("click SuperSonicVideoLorromex RunVideo", "click SuperSonicOfferWallLorromex RunOfferWall");
        Assert.Equal(125, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void Car4GetsItsOwnDefaults()
    {
        PlayerPrefs.SetString("Car", "Car4");
        Open(22);
        // A missing key reads 0, so 0.46 means car select wrote a Car3 radius; Car4 must still
        // spawn with its own 0.3.
        Assert.Equal(0.46f, PlayerPrefs.GetFloat("Car3WheelsSizeRadios"));
        Open(2);
        Assert.Equal(0.3f, Hub("Car4(Clone)", "FrontLeft").radius);
    }

    [Fact]
    public void SavedTuningSurvivesReopeningCarSelect()
    {
        Open(22);
        Run("click CarSpec ChangeWeelsSize 0.6");
        Open(22);
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("Car1WheelsSizeRadios"));
    }

    [Fact]
    public void UnchosenCarIsCar1WithCarSpecsDefaults()
    {
        Open(2);
        Assert.Equal("Car1(Clone)", Car().name);
        Assert.Equal(0.46f, Hub("Car1(Clone)", "FrontLeft").radius);
        Assert.Equal(0.17f, Hub("Car1(Clone)", "RearRight").suspensionDistance);
        Assert.Equal(1f, GameObject.Find("Car1(Clone)/JeepGraphics/wheels/fl").transform.localScale.y);
        Open(22);
        Run("click CarSpec ChangeFrontSuspension 0.35");
        // The saved front suspension is 0.13 below the slider: 0.35 gives 0.22.
        Assert.Equal(0.22f, PlayerPrefs.GetFloat("Car1FrontSuspension"), 3);
    }
}
