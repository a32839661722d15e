using UnityEngine;

/// <summary>
/// The level's race clock. It counts levelTime down while not paused and opens the time-up menu
/// at 0; on a win it gives the stars from the time left and stops.
/// </summary>
public class TimeManager : MonoBehaviour {

	/// <summary>
	/// Set by GameManager's objective and pause menus; the clock holds while it is true.
	/// </summary>
	public static bool isTimerPaused;
	public float levelTime;
	public GameManager mGameManager;

	float timeLeft;
	bool isStopped;

	void Awake () {
		timeLeft = levelTime;
	}

	void Update () {
		if (isTimerPaused || isStopped) {
			return;
		}
		timeLeft -= Time.deltaTime;
		if (timeLeft <= 0) {
			timeLeft = 0;
			isStopped = true;
			mGameManager.timesUpNow ();
		}
	}

	/// <summary>
	/// 3 stars with more than two thirds of the time left, 2 with more than a third, else 1. The
	/// clock stops here, so time-up can't open over the win menu.
	/// </summary>
	public int givingStars () {
		isStopped = true;
		if (timeLeft > levelTime * 2 / 3) {
			return 3;
		} else if (timeLeft > levelTime / 3) {
			return 2;
		}
		return 1;
	}

	public void setPlayerCash () {
		PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);
	}
}
