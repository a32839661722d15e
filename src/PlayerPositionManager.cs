using UnityEngine;

/// <summary>
/// Holds the zero-based index of the level being played. LevelLockManager sets it, GameManager
/// reads it and moves it on; it is static, so it survives scene loads.
/// </summary>
public class PlayerPositionManager : MonoBehaviour {

	public static int currentLevel;
}
