using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashManager : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        AndroidPermissionsUsage.Instance.InitiatePermissionsUsage();
        // Invoke finds the method by name. Renaming startGame would make this call nothing, with
        // no compile error.
        Invoke("startGame", 4f);
    }

    void startGame()
    {
        SceneManager.LoadScene("AllScenes");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
