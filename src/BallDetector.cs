using UnityEngine;

public class BallDetector : MonoBehaviour {

	Transform mTransform;

	bool mIsAvailable;

	// Use this for initialization
	void Awake () {
	
		this.mTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetPosition(Vector3 pos)
	{
		// Keeps its own z, so only x and y follow the given position.
		this.mTransform.position = new Vector3(pos.x, pos.y, this.mTransform.position.z);
	}

	public bool IsAvailable()
	{
		return mIsAvailable;
	}

	public void Activate(bool active)
	{
		mIsAvailable = active;
	}
}
