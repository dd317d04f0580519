/*
 * Drives the menu, missions list, car select and level scenes through host commands and checks
 * saved PlayerPrefs, UI state, the loaded scene index and the host's printed lines. Clicks name a
 * scene object and a method, while axis, jump and frames commands feed input and advance the
 * engine, so positions and angles come from fixed frame counts. Tests that expect ad output or
 * payouts open the menu first, because the agent starts there.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests : GameTest
{
    [Fact]
    public void MainMenuShowsCoinsAndOpensScenesAndStorePages()
    {
        PlayerPrefs.SetInt("Coins", 7);
        Open(0);
        Assert.Equal("7", Get<Text>("CoinsCount").text);
        // The reference is taken while the menu is loaded, before the click that also loads scene
        // 2.
        var panel = Obj("LoadingPanel").transform;
        Run("click MenuManager play");
        Assert.Equal(1, panel.localScale.x);
        Assert.Equal(2, Application.loadedLevel);
        Open(0);
        Run("click MenuManager playMissions");
        Assert.Equal(1, Application.loadedLevel);
        Open(0);
        // Exit, Rate and OtherGames print host lines in place of quitting or opening a browser;
        // the store links are matched only up to their id parameter.
        var printed = Run("click MenuManager Exit", "click MenuManager Rate", "click MenuManager OtherGames");
        Assert.Contains("[quit]", printed);
        Assert.Contains("[open url] https://play.google.com/store/apps/details?id=", printed);
        Assert.Contains("[open url] https://play.google.com/store/apps/developer?id=", printed);
        Assert.Contains("[analytics] Other_Games", printed);
    }

    [Fact]
    public void DriveOptionsAreHiddenUntilShown()
    {
        Open(0);
        Assert.False(Obj("FreeStyle").activeSelf || Obj("Missions").activeSelf);
        Run("click DriveOptions ShowDriveOptions");
        Assert.True(Obj("FreeStyle").activeSelf && Obj("Missions").activeSelf);
    }

    [Fact]
    public void LevelsMenuLocksUnreachedLevelsAndLoadsTheChosenOne()
    {
        // With MAX_LEVEL 3, B3 is usable and white, B4 is locked, and a locked button such as B10
        // is tinted red.
        PlayerPrefs.SetInt("MAX_LEVEL", 3);
        Open(0);
        Assert.True(Get<Button>("B3").interactable);
        Assert.Equal(Color.white, Get<Image>("B3").color);
        Assert.False(Get<Button>("B4").interactable);
        Assert.Equal(Color.red, Get<Image>("B10").color);
        Run("click LevelsManager BTNsetMaxLevelTo1");
        Assert.Equal(1, PlayerPrefs.GetInt("MAX_LEVEL"));
        var levelText = Get<Text>("LevelText");
        // Button 5 shows the loading text, stores 4 as the current level and loads scene 5, so the
        // level index is one below the button number.
        Run("click LevelsManager Btn5click");
        Assert.Equal("Level Loading...", levelText.text);
        Assert.Equal(4, GameManager.currentLevel);
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void MissionsMenuUnlocksReachedMissionsAndLoadsThem()
    {
        // With MAX_LEVEL 2, Mission 2's image at child index 1 is disabled and its button usable,
        // while Mission 3 keeps that image and is not interactable.
        PlayerPrefs.SetInt("MAX_LEVEL", 2);
        Open(1);
        Assert.False(Obj("Mission 2").transform.GetChild(1).GetComponent<Image>().enabled);
        Assert.True(Get<Button>("Mission 2").interactable);
        Assert.True(Obj("Mission 3").transform.GetChild(1).GetComponent<Image>().enabled);
        Assert.False(Get<Button>("Mission 3").interactable);
        Run("click \"Mission 0\" LoadLoadingPanel");
        Assert.Equal(1, Obj("LoadingPanel").transform.localScale.x);
        // Mission 2 loads scene 4, and ToCarsSelect on Mission 0 loads car select, scene 22.
        Run("click \"Mission 2\" ClickedOnLevelButton");
        Assert.Equal(4, Application.loadedLevel);
        Open(1);
        Run("click \"Mission 0\" ToCarsSelect");
        Assert.Equal(22, Application.loadedLevel);
    }

    [Fact]
    public void CarSelectBuysACarOnceThenDrivesIt()
    {
        PlayerPrefs.SetInt("Coins", 50);
        Open(0);
        Open(22);
        // Car2 costs 20: the first click takes 50 to 30, saves Car2 as the chosen car and returns
        // to the menu.
        Assert.Equal("BUY", Get<Text>("Car2Text").text);
        Run("click Car2 CarClikced");
        Assert.Equal(30, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("Car2", PlayerPrefs.GetString("Car"));
        Assert.Equal(0, Application.loadedLevel);
        Open(22);
        // Once owned the label reads DRIVE IT and a second click charges nothing.
        Assert.Equal("DRIVE IT", Get<Text>("Car2Text").text);
        Run("click Car2 CarClikced");
        Assert.Equal(30, PlayerPrefs.GetInt("Coins"));
        Open(22);
        // With 30 coins, Car4's click stays on car select and leaves its owned flag at 0, while
        // Car1 is chosen with no charge.
        Run("click Car4 CarClikced");
        Assert.Equal(22, Application.loadedLevel);
        Assert.Equal(0, PlayerPrefs.GetInt("Car4"));
        Run("click Car1 CarClikced");
        Assert.Equal("Car1", PlayerPrefs.GetString("Car"));
        Open(22);
        Assert.Contains("[supersonic] interstitial", Run("click Car1 BackButton"));
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void TuningAppliesAndSavesTheSelectedCarsWheels()
    {
        PlayerPrefs.SetString("Car", "Car4");
        Open(22);
        // For Car4, slider 0.5 gives front hubs 0.35, rear hubs 0.5 and front graphics scale 1.16,
        // and the front radius is saved. Each suspension is 0.13 below its slider: 0.3 gives 0.17,
        // 0.4 gives 0.27. In car select the car is a scene object named Car4, not a clone.
        Run("click CarSpec ChangeWeelsSize 0.5", "click CarSpec ChangeFrontSuspension 0.3", "click CarSpec ChangeBackSuspension 0.4");
        Assert.Equal(0.35f, Hub("Car4", "FrontLeft").radius, 3);
        Assert.Equal(0.5f, Hub("Car4", "RearRight").radius, 3);
        Assert.Equal(1.16f, GameObject.Find("Car4/JeepGraphics/wheels/fl").transform.localScale.y, 3);
        Assert.Equal(0.35f, PlayerPrefs.GetFloat("Car4WheelsSizeRadios"), 3);
        Assert.Equal(1.16f, PlayerPrefs.GetFloat("Car4WheelsLocalScale"), 3);
        Assert.Equal(0.17f, Hub("Car4", "FrontRight").suspensionDistance, 3);
        Assert.Equal(0.17f, PlayerPrefs.GetFloat("Car4FrontSuspension"), 3);
        Assert.Equal(0.27f, PlayerPrefs.GetFloat("Car4BackSuspension"), 3);
        Open(2);
        Assert.Equal(0.35f, Hub("Car4(Clone)", "FrontLeft").radius, 3);
        Assert.Equal(0.5f, Hub("Car4(Clone)", "RearRight").radius, 3);
    }

    [Fact]
    public void LevelSpawnsTheSavedCarOnTheStartPointWithItsTuning()
    {
        // Tuning saved before the level opens is applied to the spawned Car2, which is placed on
        // the Dummy object's pose.
        PlayerPrefs.SetString("Car", "Car2");
        PlayerPrefs.SetFloat("Car2FrontSuspension", 0.2f);
        PlayerPrefs.SetFloat("Car2BackSuspension", 0.25f);
        PlayerPrefs.SetFloat("Car2WheelsSizeRadios", 0.4f);
        PlayerPrefs.SetFloat("Car2WheelsLocalScale", 1.1f);
        Open(3);
        Assert.Equal("Car2(Clone)", Car().name);
        Assert.Equal(Obj("Dummy").transform.position, Car().position);
        Assert.Equal(Obj("Dummy").transform.eulerAngles, Car().eulerAngles);
        Assert.Equal(0.2f, Hub("Car2(Clone)", "FrontLeft").suspensionDistance);
        Assert.Equal(0.25f, Hub("Car2(Clone)", "RearLeft").suspensionDistance);
        Assert.Equal(0.4f, Hub("Car2(Clone)", "FrontRight").radius);
        Assert.Equal(1.1f, GameObject.Find("Car2(Clone)/JeepGraphics/wheels/br").transform.localScale.z);
        // Of the four name objects only Name2 is active with Car2 chosen.
        Assert.Equal(new[] { "Name2" }, new[] { "Name1", "Name2", "Name3", "Name4" }.Where(n => Obj(n).activeSelf));
    }

    [Fact]
    public void AxesDriveTheCar()
    {
        Open(2);
        var car = Car();
        // Ten frames of full throttle move the car to x 4, z 5; ten more of full steer leave it
        // facing 102 degrees.
        Run("axis Vertical 1", "frames 10");
        Assert.Equal(4, car.position.x, 3);
        Assert.Equal(5, car.position.z, 3);
        Run("axis Horizontal 1", "frames 10");
        Assert.Equal(102, car.eulerAngles.y, 3);
        var stopped = car.position;
        Run("axis Jump 1", "frames 10");
        Assert.Equal(stopped, car.position);
    }

    [Fact]
    public void TimerStartsCountingDownOnceWhenTheCarFirstMoves()
    {
        int raised = 0;
        // OnCarMove is a static event on GameManager, so the handler is removed in finally to keep
        // this count out of later tests.
        GameManager.CarMove count = () => raised++;
        GameManager.OnCarMove += count;
        try
        {
            Open(2);
            // Idle frames neither raise the event nor start the timer, whose text stays empty.
            Run("frames 5");
            Assert.Equal(0, raised);
            Assert.Equal("", Get<Text>("TimerNumbers").text);
            // Five moving frames raise the event once, not per frame, and the timer has counted
            // down to 9.9.
            Run("axis Vertical 1", "frames 5");
            Assert.Equal(1, raised);
            Assert.Equal("9.9", Get<Text>("TimerNumbers").text);
        }
        finally
        {
            GameManager.OnCarMove -= count;
        }
    }

    [Fact]
    public void DistanceMeterShowsAndKeepsTheKilometres()
    {
        // The drive adds 40 to the saved 1450; 1490 is shown in kilometres to one decimal, so 1.49
        // reads 1.5. Returning to the menu saves the new total.
        PlayerPrefs.SetFloat("Distance", 1450);
        Open(2);
        Run("axis Vertical 1", "frames 100");
        Assert.Equal("1.5", Get<Text>("Distance").text);
        Open(0);
        Assert.Equal(1490, PlayerPrefs.GetFloat("Distance"), 0);
    }

    [Fact]
    public void RotationButtonsTurnTheCarOnlyWhileItRisesFast()
    {
        Open(2);
        var body = Car().GetComponent<Rigidbody>();
        // While the car is not rising, SetCarForwardOn adds no spin.
        Run("click JumpRotation SetCarForwardOn", "frames 3");
        Assert.Equal(0, body.angularVelocity.x);
        // Rising at 12 spins it forward on x; at 0 the spin is kept as it was, neither grown nor
        // reset.
        Run("jump 12", "frames 3");
        Assert.True(body.angularVelocity.x > 0);
        var turned = body.angularVelocity;
        Run("jump 0", "frames 3");
        Assert.Equal(turned, body.angularVelocity);
        // Switching off and on and rising again adds the same spin a second time, doubling x.
        Run("click JumpRotation SetCarForwardOff", "click JumpRotation SetCarForwardOn", "jump 12", "frames 3");
        Assert.Equal(2 * turned.x, body.angularVelocity.x, 3);
    }

    [Fact]
    public void DestroyMessageHidesTheGoal()
    {
        Open(2);
        // The argument picks the goal: Destroy 1 sent to Goal0 hides Goal1 and leaves Goal0 shown.
        Run("click Goal0 Destroy 1");
        Assert.True(Obj("Goal0").activeSelf);
        Assert.False(Obj("Goal1").activeSelf);
    }

    [Fact]
    public void NextLevelUnlocksTheMissionPaysAndOpensIt()
    {
        // The menu visit starts the agent so the interstitial prints. Finishing scene 3 on a fresh
        // save raises MAX_LEVEL to 2, pays 10 coins, saves currentLevel 2 and loads scene 4.
        Open(0);
        Open(3);
        Assert.Contains("[supersonic] interstitial", Run("click Mission LoadNextLevel"));
        Assert.Equal(2, GameManager.getMaxLevel());
        Assert.Equal(10, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("currentLevel"));
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void ReplayedEarlierLevelKeepsTheMaxLevel()
    {
        // With MAX_LEVEL already 5, finishing scene 3 leaves it at 5, so the maximum only grows.
        PlayerPrefs.SetInt("MAX_LEVEL", 5);
        Open(3);
        Run("click Mission LoadNextLevel");
        Assert.Equal(5, GameManager.getMaxLevel());
    }

    [Fact]
    public void LevelButtonsReloadTheCarOrLeaveTheLevel()
    {
        Open(3);
        var car = Car();
        // The car is moved and turned for five frames first, so being back on the Dummy pose shows
        // Reload reset it.
        Run("axis Vertical 1", "axis Horizontal 1", "frames 5", "axis Vertical 0", "click ToMissions Reload");
        Assert.Equal(Obj("Dummy").transform.position, car.position);
        Assert.Equal(Obj("Dummy").transform.eulerAngles, car.eulerAngles);
        var printed = Run("click Mission TryAgain");
        // Open(3) printed the scene line once and TryAgain's reload prints it again, counted as
        // the split pieces less one.
        Assert.Equal(2, printed.Split("[scene 3 Level2]").Length - 1);
        // Bonus1 and Bonus2 load scenes 23 and 24, LoadMissions the missions list, and
        // LevelRefresh the menu.
        Run("click ToMissions Bonus1");
        Assert.Equal(23, Application.loadedLevel);
        Run("click ToMissions Bonus2");
        Assert.Equal(24, Application.loadedLevel);
        Run("click ToMissions LoadMissions");
        Assert.Equal(1, Application.loadedLevel);
        Open(3);
        Run("click ToMissions LevelRefresh");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void MoreCoinsOpensCarSelectAndReturnsAfterAnInterstitial()
    {
        Open(0);
        Run("click ToCarsSelect toCars");
        Assert.Equal(22, Application.loadedLevel);
        // One frame runs in car select before toMenu, which prints a Chartboost interstitial
        // tagged Game Screen and loads the menu.
        Assert.Contains("[chartboost] interstitial at Game Screen", Run("frames 1", "click ToCarsSelect toMenu"));
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void AdsStartOnTheMenu()
    {
        // No scene is opened: the menu loaded by the base constructor starts the agent in its
        // first frame. Client-side callbacks read true although the constructor set them false.
        Assert.Contains("[supersonic] agent started", Run("frames 1"));
        Assert.True(Supersonic.Agent.isRewardedVideoAvailable());
        Assert.True(Supersonic.Agent.isInterstitialAdAvailalbe());
        Assert.True(Supersonic.Agent.isOfferwallAvailable());
        Assert.True(SupersonicConfig.Instance.ClientSideCallbacks);
    }

    // a rewarded video pays 5 coins for each reward, the offer wall 20 for its first credit only
    [Theory]
    [InlineData("SuperSonicVideoLorromex RunVideo", 110)]
    [InlineData("SuperSonicOfferWallLorromex RunOfferWall", 120)]
    public void AdRewardsPayCoinsOnlyWhenTheAdIsAvailable(string click, int coins)
    {
        PlayerPrefs.SetInt("Coins", 100);
        Open(22);
        Run("click " + click);
        // Without a menu visit the agent has not started, so a click pays nothing.
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        Open(0);
        Open(22);
        // Two clicks show which reward repeats, and the counter text must match the saved total.
        Run("click " + click, "click " + click);
        Assert.Equal(coins, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(coins.ToString(), Get<Text>("CoinsCount").text);
    }

    [Fact]
    public void Car3OfferPopUpOpensTheWallThatUnlocksCar3()
    {
        // With MAX_LEVEL 5 and Car3 not owned the pop-up shows; running the wall unlocks Car3 and
        // hides it.
        PlayerPrefs.SetInt("MAX_LEVEL", 5);
        Open(0);
        Assert.True(Obj("PopUp").activeSelf);
        Run("click SpecialOfferWallLorromex RanWall");
        Assert.Equal(1, PlayerPrefs.GetInt("Car3"));
        Assert.False(Obj("PopUp").activeSelf);
        // It stays hidden once Car3 is owned, and at MAX_LEVEL 3 without Car3; at 7 it shows, and
        // Close hides it without unlocking Car3.
        Open(0);
        Assert.False(Obj("PopUp").activeSelf);
        PlayerPrefs.SetInt("Car3", 0);
        PlayerPrefs.SetInt("MAX_LEVEL", 3);
        Open(0);
        Assert.False(Obj("PopUp").activeSelf);
        PlayerPrefs.SetInt("MAX_LEVEL", 7);
        Open(0);
        Run("click SpecialOfferWallLorromex Close");
        Assert.False(Obj("PopUp").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Car3"));
    }

    [Fact]
    public void ClickedMessageChainsFromCubeToSphere()
    {
        // The click runs in the menu left by the constructor; Clicked moves the cube to 10 and the
        // sphere to 12 on every axis.
        Run("click BTN Clicked");
        Assert.Equal(new Vector3(10, 10, 10), Obj("CubeTest").transform.position);
        Assert.Equal(new Vector3(12, 12, 12), Obj("SphereTest").transform.position);
    }
}
