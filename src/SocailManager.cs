using UnityEngine;
using UnityEngine.SocialPlatforms;  
using GooglePlayGames;

public class SocailManager : MonoBehaviour {
    
	public GameObject StartMenuScene,  ShopScene, levelSelectionScene,loadingScene;

    // Use this for initialization
    void Start()
    {
        // The ad SDK is initialised here, before gotoShop can ask it for an interstitial.
        ConsoliAds.Instance.initialize(true);

        StartMenuScene.SetActive(true);
		ShopScene.SetActive (false);
		levelSelectionScene.SetActive (false);
		loadingScene.SetActive (false);
		// Back from a level by restartGame (Scene 1) or nextLevel (Scene 2): straight to the
		// loading panel, which loads the saved env with the kept or next level.
		if (GameManager.Scene != 0) {
			StartMenuScene.SetActive (false);
			loadingScene.SetActive (true);
		}

		// The flag is written as 1 before it is read, so sound always starts on at launch,
		// whatever was saved.
		PlayerPrefs.SetInt ("SoundControll", 1);
		if(PlayerPrefs.GetInt ("SoundControll") == 0) {
			AudioListener.volume = 0f;
		} else {
			AudioListener.volume = 1f;
		}

		// Cash is seeded only when the key is absent, so existing savings are kept.
		if(PlayerPrefs.HasKey ("playerCash")) { 
		} else {
			PlayerPrefs.SetInt ("playerCash",0);
		}
		Time.timeScale = 1;
    }

    // Update is called once per frame
    void Update()
    {
        


    }

	public void SoundOn() {
		PlayerPrefs.SetInt ("SoundControll", 1);
		AudioListener.volume = 1f;
	}
	public void SoundOff() {
		PlayerPrefs.SetInt ("SoundControll", 0);
		AudioListener.volume = 0f;
	}

	public void openThisLink(string link){

		Application.OpenURL(link);
	}


	public void  gotoShop() {
		ConsoliAds.Instance.ShowInterstitial(0);
		ShopScene.SetActive (true);
		StartMenuScene.SetActive (false);
	}

	public void  getUserName() {
		string serverAuthcode = string.Empty;
		PlayerPrefs.SetString ("playerName",serverAuthcode);
	}

	public void quitGame () {
		Application.Quit ();
	}
}
