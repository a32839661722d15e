/*
 * Builds the objects of every scene the game has, in memory, and wires them into the game's
 * scripts. register gives EngineHost one builder per scene name, and the order of the calls sets
 * the build indices. EngineHost.load runs a builder while its building flag is set, so no Awake
 * runs until the builder returns and load wakes the new active roots. Each builder first clears
 * shown, then records in it the objects that Program's screen listing should name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects as the Unity editor would have saved them, no art: objects named
/// like the fields they fill, wired to the game's scripts. The tests use these builders too.
/// </summary>
public static class Scenes
{
    /// <summary>The panels, menus and things a player sees in the loaded scene.</summary>
    public static readonly List<GameObject> shown = new List<GameObject>();

    static readonly string[] levelWords = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten" };

    /// <summary>"AllScenes" is build index 0; the splash is launched first.</summary>
    public static void register()
    {
        // AllScenes and startMenu share one builder, so either name gives the same menu scene.
        EngineHost.AddScene("AllScenes", startMenu);
        // The splash scene holds only a SplashManager, with none of its fields filled.
        EngineHost.AddScene("Splash", () => add<SplashManager>("SplashManager", null));
        EngineHost.AddScene("startMenu", startMenu);
        // The loading scene's panel starts active and has no music object.
        EngineHost.AddScene("loading", () => loader(show("loadingScene", null, true), null));
        // These five level scenes share one layout and follow in this order, so OldBridge is build
        // index 4 and Desert is 8.
        foreach (string level in new[] { "OldBridge", "City", "WinterS", "Forest", "Desert" })
        {
            EngineHost.AddScene(level, levelLayout);
        }
    }

    /// <summary>
    /// A null parent makes a root object.
    /// </summary>
    static GameObject make(string name, GameObject parent, bool active)
    {
        GameObject made = new GameObject(name);
        if (parent) made.transform.SetParent(parent.transform);
        made.SetActive(active);
        return made;
    }

    /// <summary>
    /// Only objects made through here appear in the "showing:" line that Program prints.
    /// </summary>
    static GameObject show(string name, GameObject parent, bool active)
    {
        GameObject made = make(name, parent, active);
        shown.Add(made);
        return made;
    }

    /// <summary>
    /// The object is always active, and the component takes the object's name, which is why Text
    /// and Slider lines print the field names.
    /// </summary>
    static T add<T>(string name, GameObject parent) where T : Component, new()
    {
        return make(name, parent, true).AddComponent<T>();
    }

    /// <summary>Makes a shown object for each named GameObject field of the script.</summary>
    static void fill(Component script, GameObject parent, params string[] fields)
    {
        // If a name is not a public field of the script's type, GetField returns null and the
        // build stops with an exception.
        foreach (string field in fields)
        {
            script.GetType().GetField(field).SetValue(script, show(field, parent, true));
        }
    }

    /// <summary>
    /// The LoadingManager sits on the panel itself, so FindObjectsOfType finds it only while that
    /// panel is active.
    /// </summary>
    static LoadingManager loader(GameObject panel, GameObject music)
    {
        LoadingManager loading = panel.AddComponent<LoadingManager>();
        loading.loadingText = add<Text>("loadingText", panel);
        loading.loadingText.text = "Loading";
        loading.loadingSlider = add<Slider>("loadingSlider", panel);
        loading.music = music;
        return loading;
    }

    static void startMenu()
    {
        // The previous scene's objects are already destroyed, so their entries are dropped.
        shown.Clear();
        GameObject menu = show("StartMenuScene", null, true);
        GameObject shop = show("ShopScene", null, true);
        GameObject levels = show("levelSelectionScene", null, true);
        // This panel stays hidden until a script activates it, and that is when its LoadingManager
        // wakes.
        GameObject loadingPanel = show("loadingScene", null, false);
        // The music object is made without show, so it never appears in the listing.
        GameObject music = make("music", null, true);
        music.AddComponent<MusicManager>();

        SocailManager social = add<SocailManager>("SocailManager", null);
        social.StartMenuScene = menu;
        social.ShopScene = shop;
        social.levelSelectionScene = levels;
        social.loadingScene = loadingPanel;

        SelectionManager selection = add<SelectionManager>("SelectionManager", null);
        selection.ShopScene = shop;
        selection.levelSelectionScene = levels;
        selection.mainMenuScene = menu;
        // There are six vehicles, each with a description, and only vehicle1 and description1
        // start visible.
        selection.vehicles = new GameObject[6];
        selection.descriptions = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            selection.vehicles[i] = show("vehicle" + (i + 1), shop, i == 0);
            selection.descriptions[i] = show("description" + (i + 1), shop, i == 0);
        }

        vehicleLockManager vehicleShop = add<vehicleLockManager>("vehicleLockManager", null);
        vehicleShop.plyerCash = add<Text>("plyerCash", shop);
        fill(vehicleShop, shop, "outOfCash", "truckHolder");
        vehicleShop.outOfCash.SetActive(false);
        for (int n = 1; n <= 5; n++)
        {
            // For n from 1 to 5, this adds buyBTN, playBTN and priceBTN objects under truckHolder,
            // fifteen in all.
            fill(vehicleShop, vehicleShop.truckHolder, "buyBTN" + n, "playBTN" + n, "priceBTN" + n);
        }

        LevelLockManager levelLock = add<LevelLockManager>("LevelLockManager", null);
        // The level lock gets the same hidden panel and music as SocailManager.
        levelLock.LM = loader(loadingPanel, music);
        levelLock.loadingScene = loadingPanel;
        levelLock.levelSelectionScene = levels;
        levelLock.ShopScene = shop;
        // Level buttons are named by their level number, 2 to 50; child 1 is the lock icon.
        levelLock.buttons = new GameObject[49];
        // i = 0 names the button "2" and i = 48 names it "50". The Button component lets Program
        // list the buttons that are not interactable as locked levels.
        for (int i = 0; i < 49; i++)
        {
            levelLock.buttons[i] = make("" + (i + 2), levels, true);
            levelLock.buttons[i].AddComponent<Button>();
            make("number", levelLock.buttons[i], true);
            make("lock", levelLock.buttons[i], true);
        }
        // These are thirty hidden stars, from level1star1 to level10star3.
        for (int level = 0; level < 10; level++)
        {
            GameObject[] stars = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                stars[i] = show("level" + (level + 1) + "star" + (i + 1), levels, false);
            }
            typeof(LevelLockManager).GetField("OnStarsLevel" + levelWords[level]).SetValue(levelLock, stars);
        }
    }

    static void levelLayout()
    {
        // Every level scene gets the same objects, whichever of the five was loaded.
        shown.Clear();
        GameManager game = add<GameManager>("GameManager", null);
        fill(game, null, "pauseMenu", "levelFailedMenu", "levelCompleteMenu", "timesUp", "objectiveMenu");
        game.onStars = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            game.onStars[i] = show("star" + (i + 1), game.levelCompleteMenu, true);
        }
        game.objText = add<Text>("objText", game.objectiveMenu);
        game.cashEarn = add<Text>("cashEarn", game.levelCompleteMenu);
        game.mCymeVo = add<CymeVoStudio>("CymeVoStudio", null);
        game.mTimeManager = add<TimeManager>("TimeManager", null);
        // The clock length is set while the builder still holds Awake back, so TimeManager's Awake
        // copies 120 into its time left.
        game.mTimeManager.levelTime = 120;
        game.mTimeManager.mGameManager = game;
        game.mPlayerPosManager = add<PlayerPositionManager>("PlayerPositionManager", null);

        TruckSwitchManager trucks = add<TruckSwitchManager>("TruckSwitchManager", null);
        fill(trucks, null, "btn6x", "btn4x", "CarCam", "p1", "p3", "p4", "streeing", "btns", "tlit");
        // Of the three control sets, only streeing starts visible.
        trucks.btns.SetActive(false);
        trucks.tlit.SetActive(false);

        // The wheel's height is what the truck's physics would give it.
        GameObject truck = make("truck", null, true);
        GameObject wheel = make("wheel", truck, true);
        wheel.transform.localPosition = new Vector3(0, -0.1f, 0);
        // The suspension is a component on the truck, one level above the wheel.
        add<CymeVoeSuspension>("suspension", truck).wheel = wheel;
    }
}
