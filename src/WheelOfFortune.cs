/*
 * Spins a prize wheel and reveals a randomly chosen prize. Run hides the icons and starts the
 * Wheel coroutine, which speeds the wheel up, slows it after about half of a random number of
 * turns, and stops when speed reaches zero or the target is reached. SelectPrize then draws the
 * prize from a fixed percentage table, so the prize does not depend on the angle. It uses the
 * final angle only to pick the icon slot that shows the prize, fills the other slots and raises
 * OnStopped; from then on, GetResult returns the prize.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class WheelOfFortune : MonoBehaviour {

	public float maxSpeed;

	[SerializeField]
	private Image[] itemIcons;

	private Transform mTransform;
	private WaitForFixedUpdate mWaitForFixedUpdate;

	private Vector3 currRotation;
	/// <summary>
	/// Speed change per fixed step, in degrees about z.
	/// </summary>
	private Vector3 rotationStep;

	public System.Action OnStopped;
	private int mCurrentPrizeId;

	// Use this for initialization
	void Awake () {
		this.mTransform = transform;
		this.mWaitForFixedUpdate = new WaitForFixedUpdate ();
		rotationStep = new Vector3 (0f, 0f, 0.2f);
	}
	
	public void Run () {
		HideImages ();

		StopAllCoroutines ();
		StartCoroutine (Wheel (5.5f, 10.6f));
	}

	public int GetResult()
	{
		return mCurrentPrizeId;
	}

	public void SetDefault()
	{
		HideImages ();

		if(mTransform != null)
			mTransform.localRotation = Quaternion.Euler (Vector3.zero);
	}

	private void SelectPrize()
	{

		mCurrentPrizeId = ChoosePrize ();
		int prizePos = CheckResult ();
		ShowImages (mCurrentPrizeId, prizePos);
		if (this.OnStopped != null) {
			this.OnStopped ();
		}
	}

	void HideImages()
	{
		for (int i = 0; i < itemIcons.Length; i++) {
			itemIcons [i].sprite = StaticData.PrizeImages [0];
		}
	}

	void ShowImages(int prizeId, int prizePos)
	{
		for (int i = 0; i < itemIcons.Length; i++) {
			itemIcons[i].sprite = StaticData.PrizeImages [i + 1];
		}

		// prizePos comes from CheckResult and can be as high as 7, so itemIcons needs eight
		// entries and PrizeImages at least one more entry than itemIcons.
		itemIcons [prizePos].sprite = StaticData.PrizeImages [prizeId];
	}

	private int ChoosePrize()
	{
		// Random.Range(0, 100) gives 0..99, so each band's width is its percent: NOTHING 23, DECOY
		// 10, DECOYMAX 7, WBOLL 7, WBOLLMAX 4, BBALL 5, BBALLMAX 4, COIN 23, CHESTONE 10, CHESTTWO
		// 7.
		int result = Random.Range (0, 100);
		if(result < 23 && result >= 0)
			return (int)ItemType.NOTHING;
		else if(result < 33 && result >= 23)
			return (int)ItemType.DECOY;
		else if(result < 40 && result >= 33)
			return (int)ItemType.DECOYMAX;
		else if(result < 47 && result >= 40)
			return (int)ItemType.WBOLL;
		else if(result < 51 && result >= 47)
			return (int)ItemType.WBOLLMAX;
		else if(result < 56 && result >= 51)
			return (int)ItemType.BBALL;
		else if(result < 60 && result >= 56)
			return (int)ItemType.BBALLMAX;
		else if(result < 83 && result >= 60)
			return (int)ItemType.COIN;
		else if(result < 93 && result >= 83)
			return (int)ItemType.CHESTONE;
		else if(result <= 100 && result >= 93)
			return (int)ItemType.CHESTTWO;

		return (int)ItemType.NOTHING;
	}

	private int CheckResult()
	{
		// Maps the final z angle to one of eight slots, 0..7. For example, 100 degrees falls in
		// [88, 134) and gives slot 2. An angle of exactly 0 falls through to the final return,
		// which is also 0.
		float zRot = mTransform.rotation.eulerAngles.z;

		if(zRot < 360 && zRot >= 315.5f)
			return 7;
		else if(zRot < 315.5f && zRot >= 272.5f)
			return 6;
		else if(zRot < 272.5f && zRot >= 225f)
			return 5;
		else if(zRot < 225f && zRot >= 180f)
			return 4;
		else if(zRot < 180f && zRot >= 134f)
			return 3;
		else if(zRot < 134f && zRot >= 88f)
			return 2;
		else if(zRot < 88f && zRot >= 44f)
			return 1;
		else if(zRot < 44f && zRot > 0f)
			return 0;

		return 0;

	}

	IEnumerator Wheel(float minRange, float maxRange)
	{
		// Progress is lastReverse + currPart, measured in turns and compared with reverseCount,
		// which is drawn between 5.5 and 10.6.
		Vector3 currSpeed = new Vector3(0f, 0f, 0.1f);
		float lastReverse = 0f;
		float currPart = 0f;
		float reverseCount = Random.Range(minRange, maxRange);
		float lastReversePos = 0f;
		float currReversePos = 0f;

		mTransform.localRotation = Quaternion.Euler (Vector3.zero);

		while(true)
		{
			if(lastReverse + currPart >= reverseCount || currSpeed.z <= 0)
			{
				SelectPrize ();
				break;
			}
			else
			{
				// Before halfway, speed grows by 0.2 per step (0.1, 0.3, 0.5, …) until it reaches
				// maxSpeed. The else branch and this one then alternate around that value. Past
				// halfway, speed falls by 0.2 per step until it reaches zero or less, which ends
				// the spin.
				if((lastReverse + currPart >= reverseCount/2) && (currSpeed.z >= 0 ))
				{
					currSpeed -= rotationStep;
				}
				else if((lastReverse + currPart < reverseCount/2) && (currSpeed.z < maxSpeed ))
				{
					currSpeed += rotationStep;
				}
				else
				{
					currSpeed -= rotationStep;
				}

				lastReversePos = currReversePos;

				currRotation = mTransform.localRotation.eulerAngles;
				// Subtracting the speed turns the wheel toward lower angles.
				currRotation -= currSpeed;

				mTransform.localRotation = Quaternion.Euler (currRotation);

				// For a rotation about z only, the quaternion is (0, 0, sin(a/2), cos(a/2)). w
				// turns from negative to positive as the angle passes 180 going down, once per
				// turn, so lastReverse counts turns and z adds a fractional part.
				currPart = mTransform.localRotation.z;
				currReversePos = mTransform.localRotation.w;
				if(lastReversePos < 0 && currReversePos > 0)
				{
					lastReverse++;
				}
			}

			yield return mWaitForFixedUpdate;
		}


	}
}
