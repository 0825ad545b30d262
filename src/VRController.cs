/*
 * Turns gyroscope rotation rates into rotation of a set of inspector-assigned transforms. Run
 * resets the transforms to identity and enables the gyro. While running, each Update zeroes rates
 * inside deadZone, pitches each transform about its own right axis, yaws it about world up, and
 * raises OnChanged once per frame. Stop pauses the rotation but leaves the gyro enabled.
 */
using UnityEngine;

public class VRController : MonoBehaviour {

    public float sensitivity;
    public Vector2 deadZone;

    [SerializeField]
    private Transform[] VRObjectsTrans;

    private Vector2 gyroData;
    private Gyroscope mGyro;
    private Quaternion cameraRot = Quaternion.identity;
    private Quaternion calibrateRot = Quaternion.identity;
    private Quaternion baseRotation = Quaternion.identity;

    public System.Action OnChanged;

    bool isRunning;

    private void Awake()
    {
        mGyro = Input.gyro;
        Debug.Log(mGyro);
    }

    private void Start()
    {
        CalibrateGyro();
    }
    public void Run()
    {
        Debug.Log("Run game");
        // Runs on every call, so calling Run again re-centres the view even while already running.
        Centralize();
        if (!isRunning)
        {
            isRunning = true;
            mGyro = Input.gyro;
            mGyro.enabled = true;

        }
    }

    public void Stop()
    {
        isRunning = false;
    }
    // Update is called once per frame
    void Update () {
        Progress();
    }

    private void Centralize()
    {
        for(int i = 0; i < VRObjectsTrans.Length; i++)
        {
            if(VRObjectsTrans[i] != null)
                VRObjectsTrans[i].rotation = Quaternion.Euler(Vector3.zero);
        }
       
    }

    private void CalibrateGyro()
    {
        calibrateRot = mGyro.attitude;
    }

    private Vector2 GetGyroData()
    {
        float x = mGyro.rotationRate.x;
        if(Mathf.Abs(x) <= deadZone.x)
        {
            x = 0;
        }
        float y = mGyro.rotationRate.y;
        if (Mathf.Abs(y) <= deadZone.y)
        {
            y = 0;
        }

        return new Vector2(x, y);
    }

    private void Progress()
    {
        UpdateRotation();
    }

    private void UpdateRotation()
    {
        if (isRunning)
        {
            gyroData = GetGyroData();
            for (int i = 0; i < VRObjectsTrans.Length; i++)
            {
                if (VRObjectsTrans[i] != null)
                {
                    // Example: a rate x of 0.5 with deadZone.x 0.1, deltaTime 0.02 and sensitivity
                    // 50 pitches the transform by -0.5 degrees this frame; a rate of 0.08 would be
                    // zeroed.
                    VRObjectsTrans[i].RotateAround(VRObjectsTrans[i].position, VRObjectsTrans[i].right, -gyroData.x * Time.deltaTime * sensitivity);
                    VRObjectsTrans[i].RotateAround(VRObjectsTrans[i].position, Vector3.up, -gyroData.y * Time.deltaTime * sensitivity);
                    // Overwritten for each transform, so GetRotation returns the rotation of the
                    // last non-null entry in the array.
                    baseRotation = VRObjectsTrans[i].rotation;
                }
            }
                if (OnChanged != null)
                {
                    OnChanged();
                }
        }
    }

    public Quaternion GetRotation()
    {
        return baseRotation;
    }
}
