/*
 * Polls device location through Unity's Input.location and keeps the latest latitude, longitude
 * and accuracy. TryEnableGPS starts polling once ConnectionManager.CheckGPS succeeds.
 * UpdatePosition then runs every updateInterval seconds and records when any reading changed, and
 * isActualData compares that time with _define.gps_update_time. Only one instance is kept; later
 * copies destroy themselves in Awake.
 */
using UnityEngine;

public class GPSReciever : MonoBehaviour {

	private static GPSReciever _instance;

	public float updateInterval = 0.5f;
	public string result = string.Empty;

	public bool isStarted{ get; private set;}
	public double latitude{ get; private set;}
	public double longitude{ get; private set;}
	public double accuracy{ get; private set;}
	public Vector2 coords{ get; private set;}
	public float lastChangeTime{ get; private set;}

	public const int GPS_NOT_INITIALIZED = -1;
	public const int GPS_NOT_ENABLED = 1;
	public const int GPS_RESTRICTED = 2;
	public const int GPS_NOT_ALLOWED = 3;
	public const int GPS_NOT_DETERMINED = 4;

	public  const int GPS_READY = 0;

	private double newLatitude;
	private double newLongitude;
	private double newAccuracy;

	private AndroidJavaObject jo;

	void Awake()
	{
		if (_instance == null)
		{
			_instance = this;
		}
		else
		{
			Destroy(gameObject);
		}
		isStarted = false;
		this.lastChangeTime = 0f;
	}

	public static GPSReciever GetInstance()
	{
		return _instance;
	}

	public int GetGPSStatus()
	{
		int status = GPS_NOT_INITIALIZED;

		// The result is whatever code the static Java method returns, which overwrites the local
		// default.
		AndroidJavaClass jc = new AndroidJavaClass("com.dordevel.unitylocationlibrary.GPSManager");
		status = jc.CallStatic<int>("checkGPSStatus");

		return status;
	}

	public bool TryEnableGPS()
	{
		// After a successful start, this returns true without checking again. CancelInvoke keeps
		// UpdatePosition from being scheduled twice.
		if (!this.isStarted) {
			this.isStarted = ConnectionManager.CheckGPS ();
			if (this.isStarted) {
				CancelInvoke ();
				InvokeRepeating ("UpdatePosition", 0.2f, updateInterval);
			}
		}
		return this.isStarted;
	}

	public void OnAuthStatusChanged(string message)
	{
		Debug.Log (message);
		TryEnableGPS ();
	}

	void UpdatePosition()
	{
		this.newLatitude = Input.location.lastData.latitude;
		this.newLongitude = Input.location.lastData.longitude;
		// Accuracy is taken as the larger of the horizontal and vertical values.
		this.newAccuracy = Mathf.Max (Input.location.lastData.horizontalAccuracy, Input.location.lastData.verticalAccuracy);

		// Only a change in one of the three values moves lastChangeTime. An unchanged fix
		// therefore keeps ageing until isActualData returns false.
		if (this.latitude != this.newLatitude || this.longitude != this.newLongitude || this.accuracy != this.newAccuracy)
		{
			this.lastChangeTime = Time.time;
		}

		this.latitude = this.newLatitude;
		this.longitude = this.newLongitude;
		this.accuracy = this.newAccuracy;
		this.coords = new Vector2((float)latitude, (float)longitude);

	}

	public bool isActualData()
	{
		return (Time.time - this.lastChangeTime) < _define.gps_update_time;
	}

	void OnDestroy()
	{
		// Only the registered instance stops location services, so a duplicate destroyed in Awake
		// leaves them running.
		if (_instance == this)
			Input.location.Stop ();
	}
}
