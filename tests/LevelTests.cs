/*
 * Plays the level scenes by calling GameManager's and TruckSwitchManager's button methods
 * directly. Between calls, the tests run frames with EngineHost.Wait and Settle, then check menus,
 * Time.timeScale, the static timer flag and the saved PlayerPrefs. Each race sets the static level
 * index first and then launches a level scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
    /// <summary>
    /// currentLevel is static and zero-based, so it must be set before the scene's scripts wake and
    /// read it.
    /// </summary>
    static GameManager race(int level)
    {
        PlayerPositionManager.currentLevel = level;
        launch("City");
        return find<GameManager>();
    }

    [Fact]
    public void objectiveScreenHoldsTheRaceUntilReady()
    {
        // Index 4 should bring up the fifth objective, "Level 5:".
        GameManager game = race(4);
        Assert.True(game.objectiveMenu.activeSelf);
        Assert.False(game.pauseMenu.activeSelf || game.levelFailedMenu.activeSelf || game.levelCompleteMenu.activeSelf || game.timesUp.activeSelf);
        Assert.StartsWith("Level 5:", game.objText.text);
        Assert.Equal(0.1f, Time.timeScale);
        Assert.True(TimeManager.isTimerPaused);
        game.readForGame();
        Assert.False(game.objectiveMenu.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(TimeManager.isTimerPaused);
    }

    [Fact]
    public void clockHoldsWhilePausedThenOpensTimeUpOnceAtZero()
    {
        GameManager game = race(0);
        // The objective menu pauses the clock, so these 20 seconds use none of the 120. After 119
        // running seconds about 1 second is left, so the next 2 seconds cross zero.
        EngineHost.Wait(20);
        game.readForGame();
        EngineHost.Wait(119);
        Assert.False(game.timesUp.activeSelf);
        EngineHost.Wait(2);
        Assert.True(game.timesUp.activeSelf);
        Assert.Equal(0.1f, Time.timeScale);
        // With the menu hidden, five more seconds must not reopen it, because the clock has
        // stopped at zero.
        game.timesUp.SetActive(false);
        EngineHost.Wait(5);
        Assert.False(game.timesUp.activeSelf);
    }

    [Fact]
    public void starsComeFromTheThirdOfTheTimeLeft()
    {
        // With 120 seconds, the thresholds are 80 and 40 seconds left. 38 seconds gone leaves 82
        // for 3 stars, 42 leaves 78 for 2, and 82 leaves 38 for 1.
        foreach (var (seconds, stars) in new[] { (38f, 3), (42f, 2), (82f, 1) })
        {
            GameManager game = race(0);
            game.readForGame();
            EngineHost.Wait(seconds);
            Assert.Equal(stars, game.mTimeManager.givingStars());
        }
    }

    [Fact]
    public void pauseAndResume()
    {
        GameManager game = race(0);
        game.readForGame();
        game.pauseGame();
        Assert.True(game.pauseMenu.activeSelf);
        Assert.Equal(0.1f, Time.timeScale);
        Assert.True(TimeManager.isTimerPaused);
        game.resumeGame();
        Assert.False(game.pauseMenu.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(TimeManager.isTimerPaused);
    }

    [Fact]
    public void opponentFirstSlowsTimeAndAFailOpensItsMenu()
    {
        GameManager game = race(0);
        game.readForGame();
        game.oppnentWon();
        Assert.Equal(0.3f, Time.timeScale);
        game.levelFailed();
        Assert.True(game.levelFailedMenu.activeSelf);
        Assert.Equal(0.1f, Time.timeScale);
    }

    [Fact]
    public void winPaysShowsStarsStopsTheClockAndLeavesOpponentsAlone()
    {
        PlayerPrefs.SetInt("playerCash", 500);
        // Index 11 is expected to pay 10000, on top of the starting 500.
        GameManager game = race(11);
        game.readForGame();
        game.levelComplete();
        Assert.True(game.levelCompleteMenu.activeSelf);
        Assert.Equal("Cash Earned 10000", game.cashEarn.text);
        Assert.Equal(10500, GameManager.PLAYER_CASH);
        Assert.Equal(10500, PlayerPrefs.GetInt("playerCash"));
        Assert.Equal(new[] { 0, 1, 2 }, shown(game.onStars));
        game.oppnentWon();
        Assert.Equal(1f, Time.timeScale);
        // 130 seconds is past the whole 120-second clock, yet time-up must stay closed after the
        // win.
        EngineHost.Wait(130);
        Assert.False(game.timesUp.activeSelf);
    }

    [Fact]
    public void starsAreSavedForTheFirstTenLevelsOnly()
    {
        // Index 9 is level ten, won at once with nearly all the time left, so the test expects 3
        // stars.
        race(9).readForGame();
        find<GameManager>().levelComplete();
        Assert.Equal(3, PlayerPrefs.GetInt("levelTenStars"));
        PlayerPrefs.DeleteAll();
        race(10).readForGame();
        find<GameManager>().levelComplete();
        Assert.DoesNotContain(EngineHost.SavedPrefs, pref => pref.Key.EndsWith("Stars"));
    }

    [Fact]
    public void aWinUnlocksTheNextLevelInLevelSelect()
    {
        // Winning index 1 should unlock level 3, which is buttons[1] named "3". Winning index 9
        // should unlock level 11, which is buttons[9].
        foreach (var (level, key) in new[] { (1, "levelThere"), (9, "level11") })
        {
            race(level).readForGame();
            find<GameManager>().levelComplete();
            Assert.Equal(1, PlayerPrefs.GetInt(key));
            find<GameManager>().backToMain();
            EngineHost.Settle();
            Assert.True(find<LevelLockManager>().buttons[level].transform.GetComponent<Button>().interactable);
        }
        PlayerPrefs.DeleteAll();
        // The last level, index 49, is expected to save nothing but the cash.
        race(49).readForGame();
        find<GameManager>().levelComplete();
        Assert.Equal(new[] { "playerCash" }, EngineHost.SavedPrefs.Select(pref => pref.Key));
    }

    [Fact]
    public void nextLevelGoesThroughTheMenuIntoTheNextObjective()
    {
        // The test expects env 2 to lead back to City, the second level scene registered.
        PlayerPrefs.SetInt("env", 2);
        GameManager game = race(0);
        game.readForGame();
        game.levelComplete();
        game.nextLevel();
        EngineHost.Settle();
        Assert.True(find<SocailManager>().loadingScene.activeSelf);
        // The asynchronous load rises 0.3 a frame to 0.9, so one second covers it, and Settle runs
        // the frames that load the scene.
        EngineHost.Wait(1);
        EngineHost.Settle();
        Assert.Equal("City", EngineHost.loadedScene);
        Assert.Equal(1, PlayerPositionManager.currentLevel);
        Assert.StartsWith("Level 2:", find<GameManager>().objText.text);
        Assert.Equal(1000, PlayerPrefs.GetInt("playerCash"));
    }

    [Fact]
    public void restartPlaysTheSameLevelAgain()
    {
        PlayerPrefs.SetInt("env", 4);
        race(3).restartGame();
        EngineHost.Settle();
        EngineHost.Wait(1);
        EngineHost.Settle();
        Assert.Equal("Forest", EngineHost.loadedScene);
        Assert.StartsWith("Level 4:", find<GameManager>().objText.text);
    }

    [Fact]
    public void backToMainShowsTheStartMenu()
    {
        GameManager.Scene = 2;
        race(0).backToMain();
        EngineHost.Settle();
        Assert.Equal("AllScenes", EngineHost.loadedScene);
        Assert.True(find<SocailManager>().StartMenuScene.activeSelf);
    }

    [Fact]
    public void theChosenTruckAloneIsKept()
    {
        for (int choice = 0; choice <= 3; choice++)
        {
            TruckSwitchManager.SELECTED_TRUCK = choice;
            race(0);
            TruckSwitchManager trucks = find<TruckSwitchManager>();
            bool[] kept = { trucks.p1, trucks.p3, trucks.p4 };
            // Each field converts to bool through Object's operator, so a destroyed truck reads
            // false. Choices 0 to 2 keep one truck and choice 3 keeps all three.
            Assert.Equal(choice == 3 ? new[] { true, true, true } : Enumerable.Range(0, 3).Select(i => i == choice).ToArray(), kept);
            Assert.True(trucks.CarCam.activeSelf);
            Assert.False(trucks.btn4x.activeSelf);
        }
    }

    [Fact]
    public void controlsShowOneSetAndPowerSwapsItsButtons()
    {
        race(0);
        TruckSwitchManager trucks = find<TruckSwitchManager>();
        GameObject[] controls = { trucks.streeing, trucks.btns, trucks.tlit };
        trucks.useStreeingNow();
        Assert.Equal(new[] { 0 }, shown(controls));
        trucks.useBTNnow();
        Assert.Equal(new[] { 1 }, shown(controls));
        trucks.toggleControls();
        Assert.Equal(new[] { 1 }, shown(controls));
        trucks.toggleControls();
        Assert.Equal(new[] { 0 }, shown(controls));
        trucks.useTiltNow();
        Assert.Equal(new[] { 2 }, shown(controls));
        trucks.changePower();
        Assert.True(trucks.btn4x.activeSelf && !trucks.btn6x.activeSelf);
        trucks.changePower();
        Assert.True(trucks.btn6x.activeSelf && !trucks.btn4x.activeSelf);
    }

    [Fact]
    public void suspensionSitsAboveItsWheelEveryFrame()
    {
        race(0);
        CymeVoeSuspension part = find<CymeVoeSuspension>();
        // The suspension sits 0.32 above the wheel: 0.22 over the wheel at -0.1, then 0.82 over
        // the wheel at 0.5 after one frame's Update.
        Assert.Equal(0.22f, part.transform.localPosition.y, 4);
        part.wheel.transform.localPosition = new Vector3(0, 0.5f, 0);
        EngineHost.Frame();
        Assert.Equal(0.82f, part.transform.localPosition.y, 4);
    }
}
