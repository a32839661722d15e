using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and the game keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh install: nothing saved, the game's statics at their launch values,
/// the example's scenes registered.
/// </summary>
public abstract class Play
{
    protected Play()
    {
        PlayerPrefs.DeleteAll();
        AndroidPermissionsManager.grantedPermissions.Clear();
        Application.platform = RuntimePlatform.LinuxPlayer;
        GameManager.Scene = 0;
        GameManager.PLAYER_CASH = 0;
        PlayerPositionManager.currentLevel = 0;
        TruckSwitchManager.SELECTED_TRUCK = 0;
        Scenes.register();
    }

    protected static void launch(string scene)
    {
        EngineHost.Boot(scene);
        EngineHost.Settle();
    }

    protected static T find<T>() where T : Object
    {
        return Object.FindObjectOfType<T>();
    }

    /// <summary>Indexes of the active objects.</summary>
    protected static int[] shown(GameObject[] objects)
    {
        return Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf).ToArray();
    }
}
