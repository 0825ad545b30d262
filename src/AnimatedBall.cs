/*
 * Drives a throwable ball with a rigidbody. It rests kinematic at a stored local pose, and Throw
 * releases it with an impulse. Landing on the floor, or entering a wall trigger while flying,
 * counts as a fall. Fall raises OnFallen, and SetDefault then puts the ball back at rest in the
 * READY state and raises OnReady.
 */
using UnityEngine;
using System;

public class AnimatedBall : MonoBehaviour {

	private bool isDraggable;
	private int stickness = 5;

	private Rigidbody mRigid;
	private Transform mTransform;

	private Vector3 mDefaultPos;
	private Quaternion mDefaultRot;

	public BallType balltype;
	private BallState mState;

	public System.Action OnCatched;
	public System.Action OnFallen;
	public System.Action OnReady;

	// Use this for initialization
	void Awake () {
		this.mRigid = GetComponent<Rigidbody> ();
		this.mTransform = transform;

		this.mDefaultPos = mTransform.localPosition;
		this.mDefaultRot = mTransform.localRotation;

		gameObject.SetActive(false);
	}

	public void SetDefault()
	{
		gameObject.SetActive(true);
		this.mRigid.isKinematic = true;
		this.mTransform.localPosition = mDefaultPos;
		this.mTransform.localRotation = mDefaultRot;

		this.mState = BallState.READY;

		if (OnReady != null)
			OnReady ();
	}

	public void UpdateDefault()
	{
		// Keeps the stored default y and z but takes x from the current world position.
		this.mDefaultPos = new Vector3 (mTransform.position.x, mDefaultPos.y, mDefaultPos.z);
	}

	private void Take()
	{
		isDraggable = true;
	}

	public BallState GetState()
	{
		return this.mState;
	}

	public int GetStickness()
	{
		return this.stickness;
	}

	public void Throw(Vector3 forceValue)
	{
		this.mRigid.isKinematic = false;
		// x and z follow the ball's own right and forward axes, and y is world up. For example,
		// (1, 2, 10) pushes 10 along forward, 1 along right and 2 straight up.
		this.mRigid.AddForce (this.mTransform.forward * forceValue.z + 
						this.mTransform.right * forceValue.x + 
						Vector3.up * forceValue.y , ForceMode.Impulse);
		this.mState = BallState.FLY;
	}

	public Vector3 GetPosition()
	{
		return this.mTransform.position;
	}

	public Transform GetTransform()
	{
		return this.mTransform;
	}

	private void OnCollisionEnter(Collision coll)
	{
		// The FLY check lets only the first floor hit count. Fall's SetDefault then moves the
		// state on from LAY to READY.
		if(coll.gameObject.tag == _define.floorTag && this.mState == BallState.FLY)
		{
			mState = BallState.LAY;
			Fall();
		}
	}

	private void OnTriggerEnter(UnityEngine.Collider coll)
	{
		if(coll.gameObject.tag == _define.wallTag && this.mState == BallState.FLY)
		{
			Fall();
		}
	}

	private void Catch()
	{
		if (OnCatched != null)
			OnCatched ();
	}

	private void Fall()
	{
		if (OnFallen != null)
			OnFallen ();

		SetDefault ();
	}

	public void Show()
	{
		gameObject.SetActive (true);
	}

	public void Hide()
	{
		gameObject.SetActive (false);
		Invoke ("Fall", 0.2f);

	}
}
