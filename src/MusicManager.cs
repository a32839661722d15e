using UnityEngine;

public class MusicManager : MonoBehaviour {

	public static MusicManager instance; 
	// Use this for initialization
	void Start () {
	
		if (instance) {
			Destroy (gameObject);
		} else {
			instance = this;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The object is kept across loads only while build index 0 is loaded. In any later scene
		// it is destroyed.
		if (Application.loadedLevel < 1) {
			DontDestroyOnLoad (transform.gameObject);
		} else {
			Destroy (transform.gameObject);
		}
	}
}
