// Stand-in for the Android permissions plugin and the device behind it: the device keeps the
// permissions granted so far, and a request is answered at once through the callback, each
// permission granted as a player tapping Allow would.
using System;
using System.Collections.Generic;

public class AndroidPermissionCallback
{
    internal readonly Action<string> granted;

    /// <summary>The device here always allows, so denied is never called.</summary>
    public AndroidPermissionCallback(Action<string> granted, Action<string> denied)
    {
        this.granted = granted;
    }
}

public static class AndroidPermissionsManager
{
    public static readonly HashSet<string> grantedPermissions = new HashSet<string>();

    public static bool IsPermissionGranted(string permission)
    {
        return grantedPermissions.Contains(permission);
    }

    public static void RequestPermission(string[] permissions, AndroidPermissionCallback callback)
    {
        foreach (string permission in permissions)
        {
            grantedPermissions.Add(permission);
            callback.granted(permission);
        }
    }
}
