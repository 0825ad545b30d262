using UnityEngine;

public static class ConnectionManager
{
    /// <summary>
    /// True when the device's location service is enabled; it is then started.
    /// </summary>
    public static bool CheckGPS()
    {
        if (!Input.location.isEnabledByUser)
            return false;
        Input.location.Start();
        return true;
    }
}
