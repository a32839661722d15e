/*
 * Loads the gameplay scene for the saved env value in the background and shows its progress. Start
 * resolves env to LevelName, then starts the load coroutine. The coroutine sets asyncOper before
 * its first yield, so Update can read it from the first frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadingManager : MonoBehaviour {


    public Text loadingText;
    public string LevelName;
    public Slider loadingSlider;
    AsyncOperation asyncOper;
	public GameObject music;


	float num; 

    void Start ()
    {
		Destroy (music);
		PlayerPrefs.GetInt ("env");
		SetSceneName ();
        startLoading();
	}

    public void startLoading()
    {
        StartCoroutine(load());
    }

	public void SetSceneName() {

		// env values 1 to 5 each pick a scene name; any other value keeps LevelName as set in the
		// Inspector.
		if (PlayerPrefs.GetInt("env") == 1) {
			LevelName = "OldBridge";
		} else if (PlayerPrefs.GetInt("env") == 2) {
			LevelName = "City";
		} else if (PlayerPrefs.GetInt("env") == 3) {
			LevelName = "WinterS";
		} else if (PlayerPrefs.GetInt("env") == 4) {
			LevelName = "Forest";
		} else if (PlayerPrefs.GetInt("env") == 5) {
			LevelName = "Desert";
		}
	}
    IEnumerator load()
    {
        asyncOper = Application.LoadLevelAsync(LevelName);
        asyncOper.allowSceneActivation = false;
        yield return asyncOper;
    }

    void AlmostReady()
    {
        loadingText.text = "Almost Ready";
    }

    public void ActivateScene()
    {
        asyncOper.allowSceneActivation = true;
    }

	// Update is called once per frame
	void Update () {
	      loadingSlider.value = asyncOper.progress;
        if (asyncOper.progress > 0.8f)
        {
            AlmostReady();
        }
        // Scene activation is allowed on every frame, so the scene switches as soon as loading
        // finishes.
        ActivateScene(); 
	}
}
