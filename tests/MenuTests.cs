/*
 * Walks the menu flow in the order a player meets it: the splash, the menu scene's start menu,
 * shop, vehicle carousel and level select panels, and then the loading scene. Each test starts
 * from the fresh state the Play base sets up, boots a scene with launch and moves the engine
 * host's clock or frames forward. It then checks scene objects found by type, saved PlayerPrefs
 * and the game's static fields. These statics carry the loaded scene, granted permissions and
 * selected truck, so each test sets what it needs before launching.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// Android's external storage permission names, checked against
    /// AndroidPermissionsManager.grantedPermissions.
    /// </summary>
    const string WRITE = "android.permission.WRITE_EXTERNAL_STORAGE";
    const string READ = "android.permission.READ_EXTERNAL_STORAGE";

    [Fact]
    public void splashAsksNothingOffAndroidAndOpensTheMenuAfterFourSeconds()
    {
        launch("Splash");
        // Waiting 3.9 and then 0.2 seconds brackets the switch: Splash still shows at 3.9 and
        // AllScenes has loaded by 4.1.
        EngineHost.Wait(3.9f);
        Assert.Equal("Splash", EngineHost.loadedScene);
        EngineHost.Wait(0.2f);
        Assert.Equal("AllScenes", EngineHost.loadedScene);
        // The base constructor cleared the set and chose LinuxPlayer, so an empty set means
        // nothing was requested.
        Assert.Empty(AndroidPermissionsManager.grantedPermissions);
    }

    [Fact]
    public void splashOnAndroidAsksForBothOnlyWhileWriteIsNotGranted()
    {
        // Set after the base constructor so that launch sees Android.
        Application.platform = RuntimePlatform.Android;
        launch("Splash");
        // A sorted set makes the check ignore order and duplicates; ordinal order puts READ before
        // WRITE.
        Assert.Equal(new[] { READ, WRITE }, new System.Collections.Generic.SortedSet<string>(AndroidPermissionsManager.grantedPermissions));

        // WRITE stays granted, so relaunching must not ask again and READ stays missing.
        AndroidPermissionsManager.grantedPermissions.Remove(READ);
        launch("Splash");
        Assert.DoesNotContain(READ, AndroidPermissionsManager.grantedPermissions);
    }

    [Fact]
    public void menuMusicIsOneObjectKeptOnlyWhileTheMenuIsLoaded()
    {
        launch("AllScenes");
        MusicManager first = MusicManager.instance;
        // Reloading the menu while its MusicManager lives must keep that first object rather than
        // add a second.
        Application.LoadLevel("AllScenes");
        EngineHost.Settle();
        Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(MusicManager)));
        // Unity's bool conversion of an Object is false once it is destroyed, so this also proves
        // the first object survived.
        Assert.True(first && MusicManager.instance == first);

        Application.LoadLevel("loading");
        EngineHost.Settle();
        // Loading another scene leaves no live MusicManager.
        Assert.False(MusicManager.instance);

        launch("AllScenes");
        // Picking a level keeps AllScenes loaded, as the next check shows, yet the music object is
        // still gone.
        find<LevelLockManager>().CityLevel(0);
        EngineHost.Settle();
        Assert.Equal("AllScenes", EngineHost.loadedScene);
        Assert.False(MusicManager.instance);
    }

    [Fact]
    public void startMenuShowsAloneWithSoundOnAndCashSeeded()
    {
        // Sound is forced off before launch to show that the start menu turns it back on.
        PlayerPrefs.SetInt("SoundControll", 0);
        AudioListener.volume = 0;
        launch("AllScenes");
        SocailManager social = find<SocailManager>();
        Assert.True(social.StartMenuScene.activeSelf);
        Assert.False(social.ShopScene.activeSelf || social.levelSelectionScene.activeSelf || social.loadingScene.activeSelf);
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(PlayerPrefs.HasKey("playerCash"));
        // A fresh install gets a playerCash key seeded with 0.
        Assert.Equal(0, PlayerPrefs.GetInt("playerCash"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void startMenuKeepsSavedCash()
    {
        // Saved cash must survive launch, unlike the seeding to 0 on a fresh install.
        PlayerPrefs.SetInt("playerCash", 700);
        launch("AllScenes");
        Assert.Equal(700, PlayerPrefs.GetInt("playerCash"));
    }

    [Fact]
    public void soundLinkNameAndQuit()
    {
        launch("AllScenes");
        SocailManager social = find<SocailManager>();
        social.SoundOff();
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("SoundControll"));
        social.SoundOn();
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("SoundControll"));
        social.openThisLink("https://example.org");
        // Only the presence of the playerName key is checked, not its value.
        social.getUserName();
        Assert.True(PlayerPrefs.HasKey("playerName"));
        social.quitGame();
        // EngineHost.quit records that the game asked to quit.
        Assert.True(EngineHost.quit);
    }

    [Fact]
    public void gotoShopSwapsTheStartMenuForTheShop()
    {
        launch("AllScenes");
        SocailManager social = find<SocailManager>();
        social.gotoShop();
        Assert.True(social.ShopScene.activeSelf);
        Assert.False(social.StartMenuScene.activeSelf);
    }

    [Fact]
    public void carouselWrapsAtBothEndsAndGoesBack()
    {
        launch("AllScenes");
        SelectionManager selection = find<SelectionManager>();
        find<SocailManager>().gotoShop();
        // Moving left from index 0 wraps to 5, and moving right from 5 wraps back to 0, so 5 is
        // the last item.
        selection.moveLeft();
        Assert.Equal(new[] { 5 }, shown(selection.vehicles));
        Assert.Equal(new[] { 5 }, shown(selection.descriptions));
        selection.moveRight();
        Assert.Equal(new[] { 0 }, shown(selection.vehicles));
        selection.moveRight();
        Assert.Equal(new[] { 1 }, shown(selection.descriptions));
        // Picks a description directly, whatever the carousel position.
        selection.changeDiscription(3);
        Assert.Equal(new[] { 3 }, shown(selection.descriptions));
        selection.backToMain();
        Assert.True(selection.mainMenuScene.activeSelf);
        Assert.False(selection.ShopScene.activeSelf);
    }

    [Fact]
    public void choosingAVehicleOpensLevelSelect()
    {
        launch("AllScenes");
        SelectionManager selection = find<SelectionManager>();
        // The chosen index lands in the static SELECTED_TRUCK that later scenes read.
        selection.vehiclesSelection(2);
        Assert.Equal(2, TruckSwitchManager.SELECTED_TRUCK);
        Assert.True(selection.levelSelectionScene.activeSelf);
        Assert.False(selection.ShopScene.activeSelf);
    }

    [Fact]
    public void shopShowsSavedStateAndBuysAtExactlyThePrice()
    {
        // Cash is set both as a saved pref and as the static, and thirdLocked of 1 marks the third
        // vehicle as already bought.
        PlayerPrefs.SetInt("playerCash", 5000);
        PlayerPrefs.SetInt("thirdLocked", 1);
        GameManager.PLAYER_CASH = 5000;
        launch("AllScenes");
        vehicleLockManager shop = find<vehicleLockManager>();
        Assert.Equal("5000", shop.plyerCash.text);
        Assert.False(shop.buyBTN3.activeSelf || shop.priceBTN3.activeSelf);
        Assert.True(shop.playBTN3.activeSelf && shop.buyBTN1.activeSelf && !shop.playBTN1.activeSelf);

        // Buying with 5000 leaves 0, so spending exactly all the cash is allowed, and firstLocked
        // is then saved as 1.
        shop.unlockGunONE();
        Assert.Equal(0, GameManager.PLAYER_CASH);
        Assert.Equal(0, PlayerPrefs.GetInt("playerCash"));
        Assert.Equal(1, PlayerPrefs.GetInt("firstLocked"));
        Assert.Equal("0", shop.plyerCash.text);
        Assert.True(shop.playBTN1.activeSelf && !shop.buyBTN1.activeSelf && !shop.priceBTN1.activeSelf);
    }

    [Fact]
    public void shopRefusesOneShortOfThePrice()
    {
        PlayerPrefs.SetInt("playerCash", 9999);
        GameManager.PLAYER_CASH = 9999;
        launch("AllScenes");
        vehicleLockManager shop = find<vehicleLockManager>();
        // With 9999 the purchase is refused: the out-of-cash panel replaces the truck holder and
        // nothing is saved.
        shop.unlockGunTWO();
        Assert.True(shop.outOfCash.activeSelf);
        Assert.False(shop.truckHolder.activeSelf);
        Assert.Equal(9999, PlayerPrefs.GetInt("playerCash"));
        // The secondLocked key is not even written, not just left at 0.
        Assert.False(PlayerPrefs.HasKey("secondLocked"));
        shop.backToSelection();
        Assert.True(shop.truckHolder.activeSelf);
        Assert.False(shop.outOfCash.activeSelf);
    }

    [Fact]
    public void levelSelectLocksUnsavedLevelsAndLightsEarnedStars()
    {
        // levelOneStars of 2 should light level one's star indexes 0 and 1 and none of level
        // two's.
        PlayerPrefs.SetInt("levelThere", 1);
        PlayerPrefs.SetInt("levelOneStars", 2);
        launch("AllScenes");
        LevelLockManager levels = find<LevelLockManager>();
        Assert.False(levels.buttons[0].transform.GetComponent<Button>().interactable);
        Assert.Equal(2, levels.buttons[0].transform.childCount);
        Assert.True(levels.buttons[1].transform.GetComponent<Button>().interactable);
        Assert.Equal(1, levels.buttons[1].transform.childCount);
        Assert.Equal(new[] { 0, 1 }, shown(levels.OnStarsLevelOne));
        Assert.Empty(shown(levels.OnStarsLevelTwo));
        levels.backToShop();
        Assert.True(levels.ShopScene.activeSelf);
        Assert.False(levels.levelSelectionScene.activeSelf);
    }

    [Fact]
    public void eachEnvironmentSavesItsCodeAndOpensTheLoadingPanel()
    {
        launch("AllScenes");
        LevelLockManager levels = find<LevelLockManager>();
        // Each picker gets env plus 10 as its level, so CityLevel(12) must save env 2 and
        // currentLevel 12, and the two values can't be confused.
        var picks = new (Action<int> pick, int env)[] { (levels.bridgeLevel, 1), (levels.CityLevel, 2), (levels.winterLevel, 3), (levels.ForestLevel, 4), (levels.DesertLevel, 5) };
        foreach (var choice in picks)
        {
            // Panels are reset on each pass so that every pick is shown to swap them by itself.
            levels.levelSelectionScene.SetActive(true);
            levels.loadingScene.SetActive(false);
            choice.pick(choice.env + 10);
            Assert.Equal(choice.env, PlayerPrefs.GetInt("env"));
            Assert.Equal(choice.env + 10, PlayerPositionManager.currentLevel);
            Assert.True(levels.loadingScene.activeSelf);
            Assert.False(levels.levelSelectionScene.activeSelf);
        }
        // startLevel loads the loading scene and stores the level it was given.
        levels.startLevel(7);
        EngineHost.Settle();
        Assert.Equal("loading", EngineHost.loadedScene);
        Assert.Equal(7, PlayerPositionManager.currentLevel);
        launch("AllScenes");
        find<LevelLockManager>().backToMain();
        EngineHost.Settle();
        Assert.Equal("startMenu", EngineHost.loadedScene);
    }

    [Fact]
    public void loadingOpensTheSceneOfEachEnvCode()
    {
        // Env codes 1 to 5 map to these scenes in order, through scenes[env - 1].
        string[] scenes = { "OldBridge", "City", "WinterS", "Forest", "Desert" };
        for (int env = 1; env <= 5; env++)
        {
            PlayerPrefs.SetInt("env", env);
            launch("loading");
            // The loading scene waits before it switches, so the clock moves one second before
            // settling.
            EngineHost.Wait(1);
            EngineHost.Settle();
            Assert.Equal(scenes[env - 1], EngineHost.loadedScene);
        }
    }

    [Fact]
    public void loadingKeepsItsSceneNameForAnUnknownCode()
    {
        launch("loading");
        LoadingManager loading = find<LoadingManager>();
        loading.LevelName = "Desert";
        PlayerPrefs.SetInt("env", 9);
        // Code 9 matches no scene, so the preset name stays.
        loading.SetSceneName();
        Assert.Equal("Desert", loading.LevelName);
    }

    [Fact]
    public void loadingSliderFollowsAndAlmostReadyShowsPastEightTenths()
    {
        PlayerPrefs.SetInt("env", 2);
        launch("loading");
        LoadingManager loading = find<LoadingManager>();
        EngineHost.Frame();
        EngineHost.Frame();
        // Precision 3 compares to three decimal places; after two frames the slider reads 0.6 and
        // the text still says Loading.
        Assert.Equal(0.6f, loading.loadingSlider.value, 3);
        Assert.Equal("Loading", loading.loadingText.text);
        // The third Frame call returns true, and by then the slider reads 0.9, the text says
        // Almost Ready and City, the scene for env 2, is loaded.
        Assert.True(EngineHost.Frame());
        Assert.Equal(0.9f, loading.loadingSlider.value, 3);
        Assert.Equal("Almost Ready", loading.loadingText.text);
        Assert.Equal("City", EngineHost.loadedScene);
    }
}
