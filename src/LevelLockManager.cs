/*
 * Drives the level-select panel. On load it reads per-level unlock flags and star counts from
 * PlayerPrefs, disables the buttons of locked levels and lights earned stars. Its public handlers
 * are wired to UI buttons: they record the chosen level and environment, then switch to the
 * loading panel. Awake fills the fields before Start copies them into levelLocks and applies them.
 * The env values written here (1 bridge, 2 city, 3 winter, 4 forest, 5 desert) are the ones
 * LoadingManager.SetSceneName turns into a scene name. The level number travels through the static
 * PlayerPositionManager.currentLevel.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelLockManager : MonoBehaviour {
	

    /// <summary>
    /// Star objects for levels one to ten. starRecieved turns on the first N entries of an array,
    /// so each array needs at least as many entries as the highest stored star count for its level.
    /// </summary>
    public GameObject[] OnStarsLevelOne;
    public GameObject[] OnStarsLevelTwo;
    public GameObject[] OnStarsLevelThree;
    public GameObject[] OnStarsLevelFour;
    public GameObject[] OnStarsLevelFive;
    public GameObject[] OnStarsLevelSix;
    public GameObject[] OnStarsLevelSeven;
    public GameObject[] OnStarsLevelEight;
    public GameObject[] OnStarsLevelNine;
    public GameObject[] OnStarsLevelTen;


    /// <summary>
    /// Star counts read in gettingStarValues; a key that was never saved reads as 0 and shows no
    /// stars.
    /// </summary>
    int levelOneStars, levelTwoStars, levelThreeStars, levelFourStars, levelFiveStars;
    int levelSixStars, levelSevenStars, levelEightStars, levelNineStars, levelTenStars;


    /// <summary>
    /// Unlock flags for levels 2 through 50 in order: index i holds level i+2, so index 0 is level
    /// two and index 48 is level fifty. Level one has no entry, and lockUnlock never touches its
    /// button.
    /// </summary>
    private int[] levelLocks = new int[49];


    /// <summary>
    /// Per-level unlock flags loaded in Awake; 0 means locked and any other value means unlocked.
    /// </summary>
    int levelTwo, levelThere, levelFour, levelFive;

    int levelSix, levelSeven, levelEight, levelNine, levelTen;

    int level11, level12, level13, level14, level15, level16, level17, level18, level19, level20;

    int level21, level22, level23, level24, level25, level26, level27, level28, level29, level30;

    int level31, level32, level33, level34, level35, level36, level37, level38, level39, level40;

    int level41, level42, level43, level44, level45, level46, level47, level48, level49, level50;




    /// <summary>
    /// Level buttons indexed like levelLocks, so buttons[i] must be the button for level i+2. The
    /// array needs at least 49 entries, each with a Button component and at least two children,
    /// because lockUnlock reads child 1.
    /// </summary>
    public GameObject[] buttons;



    public LoadingManager LM;
    public GameObject loadingScene;
    public GameObject levelSelectionScene;
    public GameObject ShopScene;

    /// <summary>
    /// Awake runs before any Start, so Start can rely on these values being loaded. Keys that were
    /// never saved read as 0 and leave that level locked.
    /// </summary>
    void Awake()
    {
        levelTwo = PlayerPrefs.GetInt("levelTwo");
		levelThere = PlayerPrefs.GetInt("levelThere");
		levelFour = PlayerPrefs.GetInt("levelFour");
		levelFive = PlayerPrefs.GetInt("levelFive");

		levelSix = PlayerPrefs.GetInt("levelSix");
		levelSeven = PlayerPrefs.GetInt("levelSeven");
		levelEight = PlayerPrefs.GetInt("levelEight");
		levelNine = PlayerPrefs.GetInt("levelNine");
		levelTen = PlayerPrefs.GetInt("levelTen");



		level11 = PlayerPrefs.GetInt("level11");
		level12 = PlayerPrefs.GetInt("level12");
		level13 = PlayerPrefs.GetInt("level13");
		level14 = PlayerPrefs.GetInt("level14");
		level15 =PlayerPrefs.GetInt("level15");
		level16 = PlayerPrefs.GetInt("level16");
		level17 = PlayerPrefs.GetInt("level17");
		level18 = PlayerPrefs.GetInt("level18");
		level19 = PlayerPrefs.GetInt("level19");
		level20 = PlayerPrefs.GetInt("level20");



		level21 = PlayerPrefs.GetInt("level21");
		level22 = PlayerPrefs.GetInt("level22");
		level23 = PlayerPrefs.GetInt("level23");
		level24 = PlayerPrefs.GetInt("level24");
		level25 = PlayerPrefs.GetInt("level25");
		level26 = PlayerPrefs.GetInt("level26");
		level27 = PlayerPrefs.GetInt("level27");
		level28 = PlayerPrefs.GetInt("level28");
		level29 = PlayerPrefs.GetInt("level29");
		level30 = PlayerPrefs.GetInt("level30");


	

		level31 = PlayerPrefs.GetInt("level31");
		level32 = PlayerPrefs.GetInt("level32");
		level33 = PlayerPrefs.GetInt("level33");
		level34 = PlayerPrefs.GetInt("level34");
		level35 = PlayerPrefs.GetInt("level35");
		level36 = PlayerPrefs.GetInt("level36");
		level37 = PlayerPrefs.GetInt("level37");
		level38 = PlayerPrefs.GetInt("level38");
		level39 = PlayerPrefs.GetInt("level39");
		level40 = PlayerPrefs.GetInt("level40");
		


		level41 = PlayerPrefs.GetInt("level41");
		level42 = PlayerPrefs.GetInt("level42");
		level43 = PlayerPrefs.GetInt("level43");
		level44 = PlayerPrefs.GetInt("level44");
		level45 = PlayerPrefs.GetInt("level45");
		level46 = PlayerPrefs.GetInt("level46");
		level47 = PlayerPrefs.GetInt("level47");
		level48 = PlayerPrefs.GetInt("level48");
		level49 = PlayerPrefs.GetInt("level49");
		level50 = PlayerPrefs.GetInt("level50");

        gettingStarValues();

    }
    // Use this for initialization
    void Start () {
		// Packs the flags into levelLocks in level order so lockUnlock can walk them with one
		// index. This order must match the order of the buttons array.
		levelLocks[0] = levelTwo;
		levelLocks[1] = levelThere;
		levelLocks[2] = levelFour;
		levelLocks[3] = levelFive;

		levelLocks[4] = levelSix;
		levelLocks[5] = levelSeven;
		levelLocks[6] = levelEight;
		levelLocks[7] = levelNine;
		levelLocks[8] = levelTen;

		levelLocks[9] = level11;
		levelLocks[10] = level12;
		levelLocks[11] = level13;
		levelLocks[12] = level14;
		levelLocks[13] = level15;
		levelLocks[14] = level16;
		levelLocks[15] = level17;
		levelLocks[16] = level18;
		levelLocks[17] = level19;
		levelLocks[18] = level20;

		levelLocks[19] = level21;
		levelLocks[20] = level22;
		levelLocks[21] = level23;
		levelLocks[22] = level24;
		levelLocks[23] = level25;
		levelLocks[24] = level26;
		levelLocks[25] = level27;
		levelLocks[26] = level28;
		levelLocks[27] = level29;
		levelLocks[28] = level30;

		levelLocks[29] = level31;
		levelLocks[30] = level32;
		levelLocks[31] = level33;
		levelLocks[32] = level34;
		levelLocks[33] = level35;
		levelLocks[34] = level36;
		levelLocks[35] = level37;
		levelLocks[36] = level38;
		levelLocks[37] = level39;
		levelLocks[38] = level40;

		levelLocks[39] = level41;
		levelLocks[40] = level42;
		levelLocks[41] = level43;
		levelLocks[42] = level44;
		levelLocks[43] = level45;
		levelLocks[44] = level46;
		levelLocks[45] = level47;
		levelLocks[46] = level48;
		levelLocks[47] = level49;
		levelLocks[48] = level50;

        lockUnlock();

        allLevelStars();
    }
	

	/// <summary>
	/// For each of the 49 entries, a flag of 0 leaves the button visible but not clickable. Any
	/// other value keeps it clickable and destroys its second child. Example: levelLocks[3] = 1
	/// (level five saved as unlocked) removes child 1 of buttons[3].
	/// </summary>
	void  lockUnlock() {

        for (int i = 0; i < levelLocks.Length; i++) {

            int num = levelLocks[i];

            if (num == 0)
            {
                Debug.Log("value of num is now  " + num);
                buttons[i].transform.GetComponent<Button>().interactable = false;
            }
            else
            {

                Destroy(buttons[i].transform.GetChild(1).gameObject);
            }
        }
	}
	
	
	/// <summary>
	/// Loads the scene named loading directly, instead of showing the in-scene loading panel as the
	/// environment handlers below do.
	/// </summary>
	public void startLevel (int levelNumber) {
		PlayerPositionManager.currentLevel = levelNumber;
		Application.LoadLevel ("loading");
	}
	/// <summary>
	/// Each environment handler follows one pattern: store env, store the level in
	/// PlayerPositionManager.currentLevel, show loadingScene and hide the selection panel. City
	/// writes env 2, which SetSceneName maps to the City scene.
	/// </summary>
	public void CityLevel(int levelNumber)
    {

		PlayerPrefs.SetInt ("env", 2);
        PlayerPositionManager.currentLevel = levelNumber;
		loadingScene.SetActive(true);
		levelSelectionScene.SetActive (false);
    }
	public void ForestLevel(int levelNumber)
	{
		
		PlayerPrefs.SetInt ("env", 4);
		PlayerPositionManager.currentLevel = levelNumber;
		loadingScene.SetActive(true);
		levelSelectionScene.SetActive (false);
	}
	/// <summary>
	/// Logs LM.LevelName as it stands when this runs; env 3 maps to WinterS.
	/// </summary>
	public void winterLevel(int levelNumber) {
		
		PlayerPrefs.SetInt ("env", 3);
		Debug.Log ("Scene for level: " + LM.LevelName);
		PlayerPositionManager.currentLevel = levelNumber;
		loadingScene.SetActive(true);
		levelSelectionScene.SetActive (false);
	}
	public void bridgeLevel(int levelNumber) {
		
		PlayerPrefs.SetInt ("env", 1);
		Debug.Log ("Scene for level: " + LM.LevelName);
		PlayerPositionManager.currentLevel = levelNumber;
		loadingScene.SetActive(true);
		levelSelectionScene.SetActive (false);
	}
	public void DesertLevel(int levelNumber) {
		
		PlayerPrefs.SetInt ("env", 5);
		Debug.Log ("Scene for level: " + LM.LevelName);
		PlayerPositionManager.currentLevel = levelNumber;
		loadingScene.SetActive(true);
		levelSelectionScene.SetActive (false);
	}

	public void backToMain() {
		Application.LoadLevel ("startMenu");
	}

    /// <summary>
    /// Only levels one to ten have star counts, stored under word-named keys from levelOneStars to
    /// levelTenStars.
    /// </summary>
    void gettingStarValues()
    {


        levelOneStars = PlayerPrefs.GetInt("levelOneStars");
		levelTwoStars = PlayerPrefs.GetInt("levelTwoStars");
		levelThreeStars = PlayerPrefs.GetInt("levelThreeStars");
		levelFourStars = PlayerPrefs.GetInt("levelFourStars");
		levelFiveStars = PlayerPrefs.GetInt("levelFiveStars");
		levelSixStars = PlayerPrefs.GetInt("levelSixStars");
		levelSevenStars = PlayerPrefs.GetInt("levelSevenStars");
		levelEightStars = PlayerPrefs.GetInt("levelEightStars");
		levelNineStars = PlayerPrefs.GetInt("levelNineStars");
		levelTenStars = PlayerPrefs.GetInt("levelTenStars");
    }

    void allLevelStars()
    {

        starRecieved(OnStarsLevelOne, levelOneStars);
		starRecieved(OnStarsLevelTwo, levelTwoStars);
		starRecieved(OnStarsLevelThree, levelThreeStars);
		starRecieved(OnStarsLevelFour, levelFourStars);
		starRecieved(OnStarsLevelFive, levelFiveStars);
		starRecieved(OnStarsLevelSix, levelSixStars);
		starRecieved(OnStarsLevelSeven, levelSevenStars);
		starRecieved(OnStarsLevelEight, levelEightStars);
		starRecieved(OnStarsLevelNine, levelNineStars);
		starRecieved(OnStarsLevelTen, levelTenStars);

    }

    /// <summary>
    /// Activates OnStarsArray[0] through OnStarsArray[number-1]. Stars that are already on stay on,
    /// and none are turned off. Example: number 2 lights the first two stars, while 0 or a negative
    /// count does nothing.
    /// </summary>
    public void starRecieved(GameObject[] OnStarsArray, int number)
    {
        for (int i = 0; i < number; i++)
        {
            OnStarsArray[i].SetActive(true);
        }

    }

	/// <summary>
	/// Switches back to the shop panel without changing any saved data.
	/// </summary>
	public void backToShop() {
		levelSelectionScene.SetActive (false);
		ShopScene.SetActive (true);
	}
}
