// Stand-in for Unity's devices: the keys, the gyroscope and the location service, fed by the host;
// the location fix comes from DEVICE_LOCATION ("lat,lon[,accuracy]"; unset: location is off).
// AndroidJavaClass stands in for the maker's Android location plug-in and answers from the same fix.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public enum KeyCode { Escape }

    public class Gyroscope
    {
        public bool enabled;
        public Quaternion attitude = Quaternion.identity;
        // Fed by the host ("tilt X,Y").
        public Vector3 rotationRate;
    }

    public struct LocationInfo
    {
        public float latitude;
        public float longitude;
        public float horizontalAccuracy;
        public float verticalAccuracy;
    }

    public class LocationService
    {
        public bool isEnabledByUser { get; private set; }
        public LocationInfo lastData { get; private set; }

        internal LocationService()
        {
            string setting = Environment.GetEnvironmentVariable("DEVICE_LOCATION");
            if (!string.IsNullOrEmpty(setting)) SetFix(setting);
        }

        // A new fix from the device, "lat,lon[,accuracy]"; the location service is then on.
        public void SetFix(string fix)
        {
            string[] parts = fix.Split(',');
            float accuracy = parts.Length > 2 ? float.Parse(parts[2], CultureInfo.InvariantCulture) : 5f;
            lastData = new LocationInfo
            {
                latitude = float.Parse(parts[0], CultureInfo.InvariantCulture),
                longitude = float.Parse(parts[1], CultureInfo.InvariantCulture),
                horizontalAccuracy = accuracy,
                verticalAccuracy = accuracy
            };
            isEnabledByUser = true;
        }

        // The device starts and stops its fixes; the stand-in's fix is always there while location is on.
        public void Start() { }
        public void Stop() { }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> sKeysUp = new HashSet<KeyCode>();
        public static readonly Gyroscope gyro = new Gyroscope();
        public static readonly LocationService location = new LocationService();

        public static bool GetKeyUp(KeyCode key) { return sKeysUp.Contains(key); }

        // The host releases a key; it counts for the next frame only.
        public static void ReleaseKey(KeyCode key) { sKeysUp.Add(key); }

        internal static void EndFrame() { sKeysUp.Clear(); }
    }

    public class AndroidJavaObject { }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string className;

        public AndroidJavaClass(string className) { this.className = className; }

        // GPSManager.checkGPSStatus: 0 ready, 1 not enabled.
        public T CallStatic<T>(string methodName)
        {
            if (className != "com.dordevel.unitylocationlibrary.GPSManager" || methodName != "checkGPSStatus")
                throw new NotSupportedException(className + "." + methodName);
            return (T)(object)(Input.location.isEnabledByUser ? 0 : 1);
        }
    }
}
