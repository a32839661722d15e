/*
 * Runs the flow inside one race level. On load it hides every result panel, fills the objective
 * text for PlayerPositionManager.currentLevel, and opens the objective panel with time slowed and
 * the timer flag paused. Public handlers then resume, pause, restart, fail, time out, complete or
 * leave the level. On completion it adds that level's cash reward, reads the star count from
 * TimeManager, and writes cash, stars and the next level's unlock flag to PlayerPrefs. Every scene
 * change reloads "AllScenes" and passes its intent through static fields, which keep their values
 * across the load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

    
    public class GameManager : MonoBehaviour
    {
        
    /// <summary>
    /// Source of the objective strings; objectiveSetter indexes its levelObjectives array by the
    /// current level, so that array needs an entry for every level that can be played.
    /// </summary>
    public CymeVoStudio mCymeVo;

        /// <summary>
        /// Star icons on the complete panel; Start hides all of them, and levelComplete turns on
        /// the first N, where N is the count returned by givingStars.
        /// </summary>
        public GameObject[] onStars;
        public TimeManager mTimeManager;
   /// <summary>
   /// Static, so its value outlives scene loads; in this class it is only ever set, to 0, by
   /// backToMain.
   /// </summary>
   public static int isBannerCalled;
    /// <summary>
    /// Cleared in Awake and set by levelComplete; oppnentWon reads it so the slowdown happens only
    /// while the player has not finished.
    /// </summary>
    bool isPlayerReached;
    public PlayerPositionManager mPlayerPosManager;
    public Text cashEarn;
        /// <summary>
        /// Static copy of the "playerCash" preference: loaded in Start, raised by cashEarned, and
        /// saved back straight after each raise.
        /// </summary>
        public static int PLAYER_CASH;
        /// <summary>
        /// Panels switched with SetActive; Awake touches all five before anything else, so each
        /// must be assigned or Awake stops with a null reference before the objective text is set.
        /// </summary>
        public GameObject pauseMenu,levelFailedMenu,levelCompleteMenu,timesUp,objectiveMenu;

    /// <summary>
    /// Stars from the latest levelComplete; savingStartToPrefs reads this field instead of taking
    /// the count as an argument.
    /// </summary>
    int starsRecieved;
    public Text objText;
    /// <summary>
    /// Static so the value survives Application.LoadLevel; restartGame sets 1, nextLevel sets 2,
    /// backToMain sets 0; SocailManager.Start reads it after "AllScenes" loads.
    /// </summary>
    public static int Scene = 0;

        /// <summary>
        /// Runs before Start, so the panels are hidden and the objective text filled before Start
        /// opens the objective panel.
        /// </summary>
        void Awake()
        {
            // Time.timeScale is global and survives scene loads, so without this reset a level
            // entered after a slowed menu, such as restarting from the failed panel at 0.1, would
            // start slowed.
            Time.timeScale = 1;
           
            pauseMenu.SetActive(false);
            levelFailedMenu.SetActive(false);
            levelCompleteMenu.SetActive(false);
            objectiveMenu.SetActive(false);
            timesUp.SetActive(false);
            isPlayerReached = false;
            // currentLevel is read through the type name, so it is static and still holds the
            // level chosen before this scene loaded.
            objectiveSetter(PlayerPositionManager.currentLevel);
        }

        void Start()
        {
               // PlayerPrefs.GetInt returns 0 when the key is absent, so on a first run the
               // balance starts at 0.
               PLAYER_CASH = PlayerPrefs.GetInt("playerCash");
            // Stars stay hidden until levelComplete shows the earned number.
            hideOnStars();
            showObjectives();
        }
        
        
        /// <summary>
        /// Opens the objective panel at a tenth of normal speed and raises the static
        /// TimeManager.isTimerPaused flag; hideObjective clears both, either directly or through
        /// readForGame.
        /// </summary>
        public void showObjectives()
        {
            // 0.1 slows the game rather than stopping it, so physics and animation keep moving
            // very slowly behind the panel.
            Time.timeScale = 0.1f;
            objectiveMenu.SetActive(true);
            TimeManager.isTimerPaused = true;
           
        }

    /// <summary>
    /// Handler that closes the objective panel; the timeScale reset here is repeated inside
    /// hideObjective, so either method alone returns the game to normal speed.
    /// </summary>
    public void readForGame()
    {
        Time.timeScale = 1;
        hideObjective();
       
    }

    /// <summary>
    /// Undoes showObjectives: hides the panel, restores speed 1 and clears the timer pause flag.
    /// </summary>
    public void hideObjective()
    {
        objectiveMenu.SetActive(false);
        Time.timeScale = 1;
        TimeManager.isTimerPaused = false;
    }

        /// <summary>
        /// Requests an interstitial ad, then shows the pause panel, slows time to 0.1 and raises
        /// the timer pause flag. resumeGame reverses the last three steps; the ad request has no
        /// counterpart.
        /// </summary>
        public void pauseGame()
        {
         ConsoliAds.Instance.ShowInterstitial(3);
        	pauseMenu.SetActive(true);
                Time.timeScale = 0.1f;
                TimeManager.isTimerPaused = true;

  }

        /// <summary>
        /// Sets timeScale to exactly 1, so a slowdown in effect before pausing, such as the 0.3
        /// from oppnentWon, is not brought back.
        /// </summary>
        public void resumeGame()
        {
                pauseMenu.SetActive(false);
                Time.timeScale = 1;
                TimeManager.isTimerPaused = false;

        }

        /// <summary>
        /// Leaves PlayerPositionManager.currentLevel untouched, so the same level index is still
        /// set when "AllScenes" reloads with Scene = 1. Time.timeScale is not reset here.
        /// </summary>
        public void restartGame()
        {
           GameManager.Scene = 1;
		Application.LoadLevel ("AllScenes");
        }

        /// <summary>
        /// Shows the times-up panel at a tenth of normal speed. Unlike pauseGame it does not set
        /// TimeManager.isTimerPaused, and it grants no cash or stars.
        /// </summary>
        public void timesUpNow()
       {
       ConsoliAds.Instance.ShowInterstitial(1);
        timesUp.SetActive(true);
        Time.timeScale = 0.1f;
        }

        /// <summary>
        /// Same steps as timesUpNow with the failed panel: an ad request, the panel, then speed
        /// 0.1; no progress or cash is written.
        /// </summary>
        public void levelFailed()
        {
        ConsoliAds.Instance.ShowInterstitial(1);
        levelFailedMenu.SetActive(true);
        Time.timeScale = 0.1f;
        }

        /// <summary>
        /// Slows the game to 0.3 when the opponent finishes before the player. After levelComplete
        /// has set isPlayerReached, the call does nothing, and this method never restores speed 1
        /// itself.
        /// </summary>
        public void oppnentWon()
        {
                if (!isPlayerReached)
                {
                        Time.timeScale = 0.3f;
                }
        }

        /// <summary>
        /// The order of the calls matters: starsRecieved must be assigned from givingStars before
        /// savingStartToPrefs runs, because that method reads the field. Each call adds the level's
        /// cash reward and saves it, so a second call in the same level pays again.
        /// </summary>
        public void levelComplete()
        {
         ConsoliAds.Instance.ShowInterstitial(0);
		levelCompleteMenu.SetActive (true);
                // Pays and saves the reward before stars are counted, so the new balance is stored
                // even if the star steps fail.
                cashEarned(PlayerPositionManager.currentLevel);
                isPlayerReached = true;
                // The value returned here bounds showOnStars, so it must not exceed
                // onStars.Length.
                starsRecieved = mTimeManager.givingStars();
                showOnStars(starsRecieved);
                savingStartToPrefs(PlayerPositionManager.currentLevel);
                // Uses the level just finished; nextLevel calls unlockLevels again with the same
                // level before incrementing it, which writes the same flag with 1 a second time.
                unlockLevels(PlayerPositionManager.currentLevel);

        }

        public void playLevelCompleteSounds()
        {

        }

        /// <summary>
        /// Activates onStars[0] through onStars[number - 1]; with number 2 the first two icons
        /// appear. Zero or a negative number shows none, and a number above onStars.Length indexes
        /// past the array.
        /// </summary>
        void showOnStars(int number)
        {
                for (int a = 0; a < number; a++)
                {
                        onStars[a].SetActive(true);
                }
        }

        /// <summary>
        /// Deactivates every icon, whatever the previous count was.
        /// </summary>
        void hideOnStars()
        {
                for (int a = 0; a < onStars.Length; a++)
                {
                        onStars[a].SetActive(false);
                }
        }
        /// <summary>
        /// Saves starsRecieved under a key picked by the level number, for levels 0 to 9 only;
        /// level 3, for example, writes "levelFourStars". For any other level the switch matches no
        /// case and nothing is saved.
        /// </summary>
        void savingStartToPrefs(int number)
        {
               switch(number)
               {
                       case 0:
                       PlayerPrefs.SetInt("levelOneStars",starsRecieved);
                       break;
                       case 1:
                       PlayerPrefs.SetInt("levelTwoStars",starsRecieved);
                       break;
                       case 2:
                       PlayerPrefs.SetInt("levelThreeStars",starsRecieved);
                       break;
                       case 3:
                       PlayerPrefs.SetInt("levelFourStars",starsRecieved);
                       break;
                       case 4:
                       PlayerPrefs.SetInt("levelFiveStars",starsRecieved);
                       break;
                       case 5:
                       PlayerPrefs.SetInt("levelSixStars",starsRecieved);
                       break;
                       case 6:
                       PlayerPrefs.SetInt("levelSevenStars",starsRecieved);
                       break;
                       case 7:
                       PlayerPrefs.SetInt("levelEightStars",starsRecieved);
                       break;
                       case 8:
                       PlayerPrefs.SetInt("levelNineStars",starsRecieved);
                       break;
                       case 9:
                       PlayerPrefs.SetInt("levelTenStars",starsRecieved);
                       break;
               }
        }

    /// <summary>
    /// For 0 to 49 each case copies levelObjectives[number] into objText, so level 7 shows entry 7.
    /// Any other number matches no case and leaves the text as set in the scene. levelObjectives
    /// must hold at least number + 1 strings, or the lookup throws.
    /// </summary>
    void objectiveSetter(int number)
    {

        switch (number)
        {
            case 0:
                objText.text = mCymeVo.levelObjectives[0];
                    break;
            case 1:
                objText.text = mCymeVo.levelObjectives[1];
                break;
            case 2:
                objText.text = mCymeVo.levelObjectives[2];
                break;
            case 3:
                objText.text = mCymeVo.levelObjectives[3];
                break;
            case 4:
                objText.text = mCymeVo.levelObjectives[4];
                break;
            case 5:
                objText.text = mCymeVo.levelObjectives[5];
                break;
            case 6:
                objText.text = mCymeVo.levelObjectives[6];
                break;
            case 7:
                objText.text = mCymeVo.levelObjectives[7];
                break;
            case 8:
                objText.text = mCymeVo.levelObjectives[8];
                break;
            case 9:
                objText.text = mCymeVo.levelObjectives[9];
                break;
            case 10:
                objText.text = mCymeVo.levelObjectives[10];
                break;
            case 11:
                objText.text = mCymeVo.levelObjectives[11];
                break;
            case 12:
                objText.text = mCymeVo.levelObjectives[12];
                break;
            case 13:
                objText.text = mCymeVo.levelObjectives[13];
                break;
            case 14:
                objText.text = mCymeVo.levelObjectives[14];
                break;
            case 15:
                objText.text = mCymeVo.levelObjectives[15];
                break;
            case 16:
                objText.text = mCymeVo.levelObjectives[16];
                break;
            case 17:
                objText.text = mCymeVo.levelObjectives[17];
                break;
            case 18:
                objText.text = mCymeVo.levelObjectives[18];
                break;
            case 19:
                objText.text = mCymeVo.levelObjectives[19];
                break;
            case 20:
                objText.text = mCymeVo.levelObjectives[20];
                break;
            case 21:
                objText.text = mCymeVo.levelObjectives[21];
                break;
            case 22:
                objText.text = mCymeVo.levelObjectives[22];
                break;
            case 23:
                objText.text = mCymeVo.levelObjectives[23];
                break;
            case 24:
                objText.text = mCymeVo.levelObjectives[24];
                break;
            case 25:
                objText.text = mCymeVo.levelObjectives[25];
                break;
            case 26:
                objText.text = mCymeVo.levelObjectives[26];
                break;
            case 27:
                objText.text = mCymeVo.levelObjectives[27];
                break;
            case 28:
                objText.text = mCymeVo.levelObjectives[28];
                break;
            case 29:
                objText.text = mCymeVo.levelObjectives[29];
                break;
            case 30:
                objText.text = mCymeVo.levelObjectives[30];
                break;
            case 31:
                objText.text = mCymeVo.levelObjectives[31];
                break;
            case 32:
                objText.text = mCymeVo.levelObjectives[32];
                break;
            case 33:
                objText.text = mCymeVo.levelObjectives[33];
                break;
            case 34:
                objText.text = mCymeVo.levelObjectives[34];
                break;
            case 35:
                objText.text = mCymeVo.levelObjectives[35];
                break;
            case 36:
                objText.text = mCymeVo.levelObjectives[36];
                break;
            case 37:
                objText.text = mCymeVo.levelObjectives[37];
                break;
            case 38:
                objText.text = mCymeVo.levelObjectives[38];
                break;
            case 39:
                objText.text = mCymeVo.levelObjectives[39];
                break;
            case 40:
                objText.text = mCymeVo.levelObjectives[40];
                break;
            case 41:
                objText.text = mCymeVo.levelObjectives[41];
                break;
            case 42:
                objText.text = mCymeVo.levelObjectives[42];
                break;
            case 43:
                objText.text = mCymeVo.levelObjectives[43];
                break;
            case 44:
                objText.text = mCymeVo.levelObjectives[44];
                break;
            case 45:
                objText.text = mCymeVo.levelObjectives[45];
                break;
            case 46:
                objText.text = mCymeVo.levelObjectives[46];
                break;
            case 47:
                objText.text = mCymeVo.levelObjectives[47];
                break;
            case 48:
                objText.text = mCymeVo.levelObjectives[48];
                break;
            case 49:
                objText.text = mCymeVo.levelObjectives[49];
                break;
        }
    }


    /// <summary>
    /// Sets the unlock flag of the level after the one finished; the keys are offset by one, so
    /// finishing level 0 writes "levelTwo" and finishing level 9 writes "level11". Levels 0 to 48
    /// have a case; 49 and any other value write nothing. Flags are only ever set to 1 here, never
    /// cleared.
    /// </summary>
    void unlockLevels(int number)
    {
      switch(number)
      {
                 case 0:
                  PlayerPrefs.SetInt("levelTwo", 1);
                 break;
                 case 1:
                 // The key is "levelThere" exactly as written; any code reading this flag has to
                 // use the same string.
                 PlayerPrefs.SetInt("levelThere", 1);
                 break;
                 case 2:
                  PlayerPrefs.SetInt("levelFour", 1);
                 break;
                 case 3:
                PlayerPrefs.SetInt("levelFive", 1);
                 break;
                case 4:
                  PlayerPrefs.SetInt("levelSix", 1);
                  break;
                 case 5:
                  PlayerPrefs.SetInt("levelSeven", 1);
                 break;
                case 6:
                PlayerPrefs.SetInt("levelEight", 1);
               break;
               case 7:
               PlayerPrefs.SetInt("levelNine", 1);
               break;
               case 8:
               PlayerPrefs.SetInt("levelTen", 1);
               break;
               case 9:
               // From this case on the keys take the form "level" followed by digits instead of a
               // spelled-out number.
               PlayerPrefs.SetInt("level11", 1);
               break;
               case 10:
               PlayerPrefs.SetInt("level12", 1);
               break;
               case 11:
               PlayerPrefs.SetInt("level13", 1);
               break;
               case 12:
               PlayerPrefs.SetInt("level14", 1);
               break;
               case 13:
               PlayerPrefs.SetInt("level15", 1);
               break;
              case 14:
              PlayerPrefs.SetInt("level16", 1);
              break;
            case 15:
            PlayerPrefs.SetInt("level17", 1);
            break;
              case 16:
              PlayerPrefs.SetInt("level18", 1);
              break;
              case 17:
              PlayerPrefs.SetInt("level19", 1);
              break;
              case 18:
              PlayerPrefs.SetInt("level20", 1);
              break;
            case 19:
            PlayerPrefs.SetInt("level21", 1);
            break;
           case 20:
          PlayerPrefs.SetInt("level22", 1);
          break;
         case 21:
        PlayerPrefs.SetInt("level23", 1);
        break;
       case 22:
       PlayerPrefs.SetInt("level24", 1);
       break;
      case 23:
     PlayerPrefs.SetInt("level25", 1);
     break;
     case 24:
    PlayerPrefs.SetInt("level26", 1);
    break;
    case 25:
   PlayerPrefs.SetInt("level27", 1);
   break;
 case 26:
PlayerPrefs.SetInt("level28", 1);
break;
 case 27:
PlayerPrefs.SetInt("level29", 1);
break;
 case 28:
PlayerPrefs.SetInt("level30", 1);
break;
 case 29:
PlayerPrefs.SetInt("level31", 1);
break;
 case 30:
PlayerPrefs.SetInt("level32", 1);
break;
 case 31:
PlayerPrefs.SetInt("level33", 1);
break;
 case 32:
PlayerPrefs.SetInt("level34", 1);
break;
 case 33:
PlayerPrefs.SetInt("level35", 1);
break;
 case 34:
PlayerPrefs.SetInt("level36", 1);
break;
 case 35:
PlayerPrefs.SetInt("level37", 1);
break;
 case 36:
PlayerPrefs.SetInt("level38", 1);
break;
 case 37:
PlayerPrefs.SetInt("level39", 1);
break;
 case 38:
PlayerPrefs.SetInt("level40", 1);
break;
 case 39:
PlayerPrefs.SetInt("level41", 1);
break;
 case 40:
PlayerPrefs.SetInt("level42", 1);
break;
 case 41:
PlayerPrefs.SetInt("level43", 1);
break;
 case 42:
PlayerPrefs.SetInt("level44", 1);
break;
 case 43:
PlayerPrefs.SetInt("level45", 1);
break;
 case 44:
PlayerPrefs.SetInt("level46", 1);
break;
 case 45:
PlayerPrefs.SetInt("level47", 1);
break;
 case 46:
PlayerPrefs.SetInt("level48", 1);
break;
 case 47:
 PlayerPrefs.SetInt("level49", 1);
 break;
 case 48:
 // Level 48 unlocks "level50", the last key written here.
 PlayerPrefs.SetInt("level50", 1);
 break;
        

      }
    }

    /// <summary>
    /// Looks up a fixed reward for levels 0 to 49, shows it as "Cash Earned " followed by the
    /// amount, adds it to PLAYER_CASH and saves the total at once. Level 3 pays 3000, so a balance
    /// of 500 becomes 3500. Other values leave both the text and the cash unchanged. The amounts do
    /// not rise steadily with the level, so each case has to be edited on its own.
    /// </summary>
    void cashEarned(int number)
    {
                        switch (number)
                        {
                                case 0:
                                // Concatenating the int converts it to text, giving "Cash Earned
                                // 1000".
                                cashEarn.text = "Cash Earned " + 1000;
                                PLAYER_CASH =PLAYER_CASH + 1000;
                                // Saving in every case keeps the stored value equal to PLAYER_CASH
                                // even if the scene is left without going through nextLevel.
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                    case 1:
                                    cashEarn.text = "Cash Earned " + 1500;
                                PLAYER_CASH =PLAYER_CASH + 1500;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                        break;
                                    case 2:
                                        cashEarn.text = "Cash Earned " + 2000;
                                PLAYER_CASH =PLAYER_CASH + 2000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                        break;
                                    case 3:
                                       cashEarn.text = "Cash Earned " +3000;
                                PLAYER_CASH =PLAYER_CASH + 3000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                        break;
                                    case 4:
                                       cashEarn.text = "Cash Earned " + 2000;
                                PLAYER_CASH =PLAYER_CASH + 2000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                        break;
                                    case 5:
                                        cashEarn.text = "Cash Earned " + 4500;
                                PLAYER_CASH =PLAYER_CASH + 4500;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                        break;
                                    case 6:
                                        cashEarn.text = "Cash Earned " + 4000;
                                PLAYER_CASH =PLAYER_CASH + 4000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                        break;
                                    case 7:
                                        cashEarn.text = "Cash Earned " + 5000;
                                PLAYER_CASH =PLAYER_CASH + 5000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                        break;
                                    case 8:
                                        cashEarn.text = "Cash Earned " + 6000;
                                PLAYER_CASH =PLAYER_CASH + 6000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                        break;
                                    case 9:
                                        cashEarn.text = "Cash Earned " + 7000;
                                PLAYER_CASH =PLAYER_CASH + 7000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                        break;
                                    case 10:
                                       cashEarn.text = "Cash Earned " + 8000;
                                PLAYER_CASH =PLAYER_CASH + 8000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                        break;
                                    case 11:
                                        cashEarn.text = "Cash Earned " + 10000;
                                PLAYER_CASH =PLAYER_CASH + 10000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                        break;
                                    case 12:
                                        cashEarn.text = "Cash Earned " + 9000;
                                PLAYER_CASH =PLAYER_CASH + 9000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                        break;
                                    case 13:
                                        cashEarn.text = "Cash Earned " + 8500;
                                PLAYER_CASH =PLAYER_CASH + 8500;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                        break;
                                case 14:
                                    cashEarn.text = "Cash Earned " + 8000;
                                PLAYER_CASH =PLAYER_CASH + 8000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                    break;
                                case 15:
                                    cashEarn.text = "Cash Earned " + 9000;
                                PLAYER_CASH =PLAYER_CASH + 9000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                    break;
                                case 16:
                                    cashEarn.text = "Cash Earned " + 8000;
                                PLAYER_CASH =PLAYER_CASH + 8000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                    break;
                                case 17:
                                    cashEarn.text = "Cash Earned " + 9000;
                                PLAYER_CASH =PLAYER_CASH + 9000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                    break;
                                    case 18:
                                    cashEarn.text = "Cash Earned " +9000;
                                PLAYER_CASH =PLAYER_CASH + 9000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                    break;
                                    case 19:
                                       cashEarn.text = "Cash Earned " + 10000;
                                PLAYER_CASH =PLAYER_CASH + 10000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                    break;
                                case 20:
                                    cashEarn.text = "Cash Earned " + 11000;
                                PLAYER_CASH =PLAYER_CASH + 11000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                    break;
                                case 21:
                                    cashEarn.text = "Cash Earned " + 12000;
                                PLAYER_CASH =PLAYER_CASH + 12000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                    break;
                                case 22:
                                    cashEarn.text = "Cash Earned " + 10000;
                                PLAYER_CASH =PLAYER_CASH + 10000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                    break;
                                case 23:
                                    cashEarn.text = "Cash Earned " + 11000;
                                PLAYER_CASH =PLAYER_CASH + 11000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                    break;
                                case 24:
                                    cashEarn.text = "Cash Earned " + 12000;
                                PLAYER_CASH =PLAYER_CASH + 12000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                    break;
                                case 25:
                                    cashEarn.text = "Cash Earned " +13000;
                                PLAYER_CASH =PLAYER_CASH + 13000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                    break;
                                case 26:
                                cashEarn.text = "Cash Earned " + 10000;
                                PLAYER_CASH =PLAYER_CASH + 10000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                case 27:
                                cashEarn.text = "Cash Earned " + 9000;
                                PLAYER_CASH =PLAYER_CASH + 9000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                case 28:
                                cashEarn.text = "Cash Earned " + 7000;
                                PLAYER_CASH =PLAYER_CASH + 7000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                case 29:
                                cashEarn.text = "Cash Earned " + 8000;
                                PLAYER_CASH =PLAYER_CASH + 8000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                case 30:
                                cashEarn.text = "Cash Earned " + 7000;
                                PLAYER_CASH =PLAYER_CASH + 7000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                case 31:
                                cashEarn.text = "Cash Earned " + 8000;
                                PLAYER_CASH =PLAYER_CASH + 8000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break; 
                                case 32:
                                cashEarn.text = "Cash Earned " +6000;
                                PLAYER_CASH =PLAYER_CASH + 6000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                              break; 
                              case 33:
                                cashEarn.text = "Cash Earned " + 7000;
                                PLAYER_CASH =PLAYER_CASH + 7000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                              break;
                              case 34:
                                cashEarn.text = "Cash Earned " +8000;
                                PLAYER_CASH =PLAYER_CASH + 8000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                              case 35:
                                cashEarn.text = "Cash Earned " + 3000;
                                PLAYER_CASH =PLAYER_CASH + 3000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                              case 36:
                                cashEarn.text = "Cash Earned " + 6000;
                                PLAYER_CASH =PLAYER_CASH + 6000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                              break;
                              case 37:
                                cashEarn.text = "Cash Earned " + 9000;
                                PLAYER_CASH =PLAYER_CASH + 9000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                              break;
                                case 38:
                                cashEarn.text = "Cash Earned " + 5000;
                                PLAYER_CASH =PLAYER_CASH + 5000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                              break;
                                case 39:
                                cashEarn.text = "Cash Earned " + 7000;
                                PLAYER_CASH =PLAYER_CASH + 7000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                case 40:
                                cashEarn.text = "Cash Earned " +4000;
                                PLAYER_CASH =PLAYER_CASH + 4000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                case 41:
                                cashEarn.text = "Cash Earned " + 5000;
                                PLAYER_CASH =PLAYER_CASH + 5000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                case 42:
                                cashEarn.text = "Cash Earned " + 6000;
                                PLAYER_CASH =PLAYER_CASH + 6000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                 case 43:
                                cashEarn.text = "Cash Earned " + 7000;
                                PLAYER_CASH =PLAYER_CASH + 7000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                 case 44:
                                cashEarn.text = "Cash Earned " + 8000;
                                PLAYER_CASH =PLAYER_CASH + 8000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                case 45:
                                cashEarn.text = "Cash Earned " + 9500;
                                PLAYER_CASH =PLAYER_CASH + 9500;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                case 46:
                                cashEarn.text = "Cash Earned " +9000;
                                PLAYER_CASH =PLAYER_CASH + 9000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                case 47:
                                cashEarn.text = "Cash Earned " + 10000;
                                PLAYER_CASH =PLAYER_CASH + 10000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                case 48:
                                cashEarn.text = "Cash Earned " + 15000;
                                PLAYER_CASH =PLAYER_CASH + 15000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;
                                // Level 49 pays the largest reward; it has no unlockLevels case
                                // and lies past the levels savingStartToPrefs covers, so this cash
                                // is the only progress saved for it here.
                                case 49:
                                cashEarn.text = "Cash Earned " +20000;
                                PLAYER_CASH =PLAYER_CASH + 20000;
                                PlayerPrefs.SetInt("playerCash",PLAYER_CASH);
                                break;

                        }

    }
    /// <summary>
    /// Requests an ad, sets Scene = 2 for the reloaded scene, calls setPlayerCash on TimeManager,
    /// closes the complete panel and restores speed 1 before loading.
    /// </summary>
    public void nextLevel()
        {
          ConsoliAds.Instance.ShowInterstitial(4);
          GameManager.Scene = 2;
	          mTimeManager.setPlayerCash();
		levelCompleteMenu.SetActive(false);
                Time.timeScale = 1;
                // Must run before the increment so it unlocks the level after the one just
                // finished; after the increment it would unlock one level further.
                unlockLevels(PlayerPositionManager.currentLevel);
                 // No upper bound is checked, so after level 49 currentLevel becomes 50, which
                 // objectiveSetter, unlockLevels and cashEarned have no case for.
                 PlayerPositionManager.currentLevel++;
         Application.LoadLevel ("AllScenes");
           

        }

        /// <summary>
        /// Requests an ad, resets the static Scene and isBannerCalled to 0, then reloads
        /// "AllScenes". currentLevel and Time.timeScale are left as they are, so leaving from the
        /// pause panel keeps speed 0.1 until something sets it again.
        /// </summary>
        public void backToMain()
        {
        	ConsoliAds.Instance.ShowInterstitial(2);

                GameManager.Scene = 0;
                GameManager.isBannerCalled = 0;
                	Application.LoadLevel ("AllScenes");
        }
    }
