/*
 * Requests Android external storage access through one lazily created instance.
 * InitiatePermissionsUsage checks only the write permission, and if it is missing asks the
 * permissions manager for both read and write in a single request whose callbacks just log the
 * outcome.
 */
using UnityEngine;

public class AndroidPermissionsUsage
{
    private const string WRITE_STORAGE_PERMISSION = "android.permission.WRITE_EXTERNAL_STORAGE";
    private const string READ_STORAGE_PERMISSION = "android.permission.READ_EXTERNAL_STORAGE";
    private string[] permissionNames = new string[]{WRITE_STORAGE_PERMISSION,READ_STORAGE_PERMISSION};

	static AndroidPermissionsUsage _instance = null;

	/// <summary>
	/// Private, so objects can only be obtained through Instance.
	/// </summary>
	AndroidPermissionsUsage()
	{}

	public static AndroidPermissionsUsage Instance
	{
		get 
		{
			if (_instance == null)
			{
                _instance = new AndroidPermissionsUsage();
			}
			return _instance;
		}
	}

    public void InitiatePermissionsUsage() {
        if(!CheckPermissions()){
            AskForGrantPermissions();
        }
    }

    private bool CheckPermissions(){
        // Other platforms count as granted, so the request is never made off Android.
        if (Application.platform != RuntimePlatform.Android ) {
            return true;    
        }
        return AndroidPermissionsManager.IsPermissionGranted(WRITE_STORAGE_PERMISSION);
    }

    private void AskForGrantPermissions(){
        System.Action<string> OnPermissionGranted = (grantedPermission) => {
            Debug.Log ("permissions granted");
        };
        System.Action<string> OnPermissionDenied = (deniedPermission) => {
            Debug.Log ("permissions denied");
        };
        AndroidPermissionCallback permissionCallback = new AndroidPermissionCallback (OnPermissionGranted, OnPermissionDenied);
        // The outcome is reported only through the callback; this method returns nothing about it.
        AndroidPermissionsManager.RequestPermission (permissionNames, permissionCallback);
    }
}
