/*
 * Runs a timed lure that spawns cats near the player. CreateLure spends one stored lure charge,
 * places a lure object behind the player and calls Run. Run starts two coroutines: Lure tries to
 * spawn a cat every _define.timeForDecoy seconds, and LureLifeTime counts down the value shown on
 * lureButton. Whichever reaches zero first calls EndLure, which stops both, destroys the lure and
 * turns the button back on. If the object is destroyed mid-lure, OnDestroy saves the remaining
 * time and cat count to StaticData so that CheckExistingLure can restore the lure through
 * CreateLure(int).
 */
using Map;
using System.Collections;
using UnityEngine;

public class Decoy : MonoBehaviour {

	private static Decoy _instance;

	#region members

	public AnimatedPlayer player;

	private WaitForSeconds mWaitForDecoy;
	public float offset = 10f;
	public float lureOfset;

	[SerializeField]
	private CounterButton lureButton;

	/// <summary>
	/// timeLeft is the spawn budget that Lure uses up. lifeTime drops by one each _define.timeStep
	/// and is the value saved on destroy.
	/// </summary>
	private int timeLeft;
	private int lifeTime;
	/// <summary>
	/// Counts the cats spawned by the current lure, carried across a save and restore. LureKitten
	/// stops spawning once this passes 4.
	/// </summary>
	private int currLuredCatsCount;

	private bool isFirstCat;
	private SpawnedItem currLure;

	public System.Action OnLureExpired;
	#endregion
	void Awake () {

		if (_instance == null)
		{
			_instance = this;
		}
		else
		{
			Destroy(gameObject);
		}

		this.mWaitForDecoy = new WaitForSeconds (_define.timeForDecoy);
	}

	public static Decoy GetInstance()
	{
		return _instance;
	}

	private void Run(int count)
	{
		this.timeLeft = count;
		this.lifeTime = count;
		this.isFirstCat = true;

		lureButton.TurnOff ();

		// Clears any earlier lure's coroutines before the two new ones start. The position is
		// captured once, so cats keep spawning around where the player stood at the start.
		StopAllCoroutines ();
		StartCoroutine (Lure (this.player.GetTransform().position));
		StartCoroutine (LureLifeTime (count));
	}

	private void Stop()
	{
		StopAllCoroutines ();
		this.timeLeft = 0;
	}

	public void CheckExistingLure()
	{
		if (StaticData.playerData.lureTick != 0 && StaticData.isLureStanded) {
			StaticData.isLureStanded = false;
			CreateLure (StaticData.playerData.lureTick);
		}
	}

	public void CreateLure()
	{
		// The charge count is stored encoded: it is decoded, reduced by one and encoded again.
		// Nothing happens with zero charges or during the tutorial.
		int count = System.Convert.ToInt32(Base64Xor.Decode(StaticData.playerData.lureCount));

		if (count > 0 && !StaticData.tutorial) {
			currLuredCatsCount = 0;
			count--;
			StaticData.playerData.lureCount = Base64Xor.Encode (count.ToString ());
			Vector3 pos = player.GetTransform ().position;
			// Uses the player's x and z, shifted lureOfset back along z.
			Vector2 result = new Vector2 (pos.x, pos.z - lureOfset);
			currLure = ObjectGenerator.GetInstance ().GenerateLure (World.GetInstance ().GetCenterTile ().GetInfo ().TileTms, result);
			MapViewController.GetInstance ().UpdatePlayerInfo ();
			Run (_define.lureLifeTime);
		}

	}

	public void CreateLure(int time)
	{
		// Restores a saved lure without spending a charge and continues the saved cat count.
		currLuredCatsCount = StaticData.luredCatsCount;
		Vector3 pos = player.GetTransform ().position;
		Vector2 result = new Vector2 (pos.x, pos.z - lureOfset);

		currLure = ObjectGenerator.GetInstance ().GenerateLure (World.GetInstance ().GetCenterTile ().GetInfo ().TileTms, result);
		MapViewController.GetInstance ().UpdatePlayerInfo ();
		Run (time);
	}



	public bool IsEmpty()
	{
		int count = System.Convert.ToInt32(Base64Xor.Decode(StaticData.playerData.lureCount));
		return count == 0;
	}

	public bool IsLureActive()
	{
		return this.currLure != null;
	}

	private void LureKitten(Vector3 playerPos)
	{
		bool result = true;
		if(isFirstCat)
		{
			result = true;
		}
		else
		{
			result = Random.Range(0, 2) == 1;
		}

		// The first cat always passes and later ones pass half the time; counts 0 to 4 allow at
		// most five cats. val runs 0..100: 0 and 100 give EPIC (2 of 101 values), other multiples
		// of 5 give RARE (19), and the other 80 give COMMON.
		if(result && currLuredCatsCount <= 4)
		{
			Rarity rarity;

			int val = Random.Range(0, 101);

			if(val % 100 == 0)
			{

				rarity = Rarity.EPIC;
			}
			else if(val % 5 == 0)
			{

				rarity = Rarity.RARE;
			}
			else
			{

				rarity = Rarity.COMMON;
			}
			Vector2 catPoint = new Vector2(Random.Range(playerPos.x - offset, playerPos.x + offset), Random.Range(playerPos.z - offset, playerPos.z + offset));

			// The first cat is forced to RARE and appears after a 2.5 s delay.
			if(this.isFirstCat)
			{
				rarity = Rarity.RARE;
				this.isFirstCat = false;
				StartCoroutine(ShowFirstLuredCat(rarity, catPoint));
			}
			else
			{
				ObjectGenerator.GetInstance().GenerateCatAtPos(rarity, catPoint);
			}

			currLuredCatsCount++;
		}
	}

	void RemoveLure()
	{
		if (currLure != null) {
			if(MapController.GetInstance() != null)
			{
				MapController.GetInstance().CheckOutLureForCats();
			}
			Destroy (currLure.gameObject);

			if(this.OnLureExpired != null)
				this.OnLureExpired();
		}

	}

	private void EndLure()
	{
		StopAllCoroutines ();
		timeLeft = 0;
		lifeTime = 0;
		RemoveLure ();

		lureButton.TurnOn ();
	}

	/// <summary>
	/// Saves an unfinished lure only while this component is enabled and lifeTime is above zero.
	/// </summary>
	void OnDestroy()
	{
		if (this.enabled) {
			if (lifeTime > 0) {
				StaticData.playerData.lureTick = lifeTime;
				StaticData.luredCatsCount = currLuredCatsCount;
				StaticData.isLureStanded = true;
			}
		}
	}

	IEnumerator ShowFirstLuredCat(Rarity catRarity, Vector2 catPos)
	{
		yield return new WaitForSeconds (2.5f);

		ObjectGenerator.GetInstance().GenerateCatAtPos(catRarity, catPos);
	}

	private IEnumerator Lure (Vector3 pos) 
	{

		while(true)
		{
			if(timeLeft <= 0)
			{
				EndLure();
				break;
			}
			else
			{
				LureKitten(pos);
				// Example: with timeLeft 60 and timeForDecoy 10, LureKitten runs six times (at 60,
				// 50, 40, 30, 20 and 10) before the next pass calls EndLure.
				timeLeft = timeLeft - _define.timeForDecoy;
				yield return mWaitForDecoy;
			}
		}
	}

	IEnumerator LureLifeTime(int counter)
	{
		this.lifeTime = counter;

		while (true) {
			// EndLure's StopAllCoroutines also ends the other countdown, so the lure ends only
			// once.
			if (this.lifeTime <= 0) {
				EndLure ();
				break;
			} else {
				lifeTime--;
				lureButton.UpdateCd (lifeTime);
				yield return new WaitForSeconds (_define.timeStep);
			}
		}
	}

}
