/*
 * Animates a UI cat that either runs off screen or gets caught. SetPosition places the cat,
 * enables the Animator and starts Move toward a point past the nearer side edge. Move raises
 * OnEscaped when the cat leaves the border box. Catch stops that run and starts a fade that swaps
 * the sprite and raises OnCatched. Laugh and Miss show a localized line for a short time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class AnimatedCat : MonoBehaviour {

	/// <summary>
	/// Half-extents of the play area in anchored units. Reaching either one on x or y ends Move.
	/// </summary>
	private Vector2 screenBorder = new Vector2(360f, 640f);

	private RectTransform mTransform;
	private Vector2 mDefaultPos;

	private Animator mAnim;
	private Image mImage;

	[SerializeField]
	private Text verbalText;

	public System.Action OnEscaped;
	public System.Action OnCatched;

	private Vector2 escapeDir;

	// Use this for initialization
	void Awake () {
		this.mTransform = GetComponent<RectTransform> ();
		this.mDefaultPos = this.mTransform.anchoredPosition;

		mImage = GetComponent<Image> ();
		mAnim = GetComponent<Animator> ();

		mAnim.enabled = false;
	}

	public void Init(int ID)
	{
		this.mImage.sprite = StaticData.CatImages [ID];
	}

	public void SetPosition(Vector2 pos)
	{
		this.mTransform.anchoredPosition = pos;
		mAnim.enabled = true;
		// The cat runs off the nearer side of the screen; an earlier run ends first.
		StopAllCoroutines ();
		// Example: pos.x -50 gives escapeDir (-720, 0), twice the border, so the lerp passes -360
		// while the cat is still moving.
		escapeDir = new Vector2(pos.x < 0 ? -2f * screenBorder.x : 2f * screenBorder.x, 0f);
		StartCoroutine (Move (escapeDir));
	}

	public void Catch()
	{
		mAnim.enabled = false;
		StopAllCoroutines ();
		StartCoroutine (Catch (StaticData.CatImages [-1]));
	}

	public void Escape()
	{
		StopAllCoroutines ();
		if (this.OnEscaped != null)
			this.OnEscaped ();
	}

	public void Laugh()
	{
		// Integer Random.Range excludes 11, so keys run from cat_1 to cat_10.
		verbalText.text = Localizator.GetTextValue("cat_" + UnityEngine.Random.Range(1, 11));
		verbalText.gameObject.SetActive (true);
		Invoke ("HideText", 1.5f);
	}

	public void Miss()
	{
		verbalText.text = Localizator.GetTextValue (_define.missText);
		verbalText.gameObject.SetActive (true);
		Invoke ("HideText", 0.5f);
	}

	void HideText()
	{
		verbalText.gameObject.SetActive (false);
	}

	private IEnumerator Move(Vector2 pos)
	{
		Vector2 target;

		while(true)
		{
			if(Math.Abs(this.mTransform.anchoredPosition.x) >= screenBorder.x || Math.Abs(this.mTransform.anchoredPosition.y) >= screenBorder.y)
			{
				if (OnEscaped != null)
					OnEscaped ();

				break;
			}
			else{
				// Each fixed step covers a 2*deltaTime fraction of the remaining distance, so the
				// motion slows as the cat nears the target. y is tied to x, so the cat runs along
				// y = x/3 and its starting y is dropped on the first step.
				target.x = Mathf.Lerp(this.mTransform.anchoredPosition.x, pos.x, Time.deltaTime * 2f);
				target.y = target.x / 3f;
				this.mTransform.anchoredPosition = target;
			}

			yield return new WaitForFixedUpdate(); 
		}
	}

	private IEnumerator Catch(Sprite catchSprite)
	{
		float _step = 0.05f;
		Color _color = new Color ();

		while(true)
		{
			// Alpha falls by 0.05 each fixed step until it reaches zero, then the sprite is
			// swapped and alpha rises again. Once alpha is at 0.9 or more with the new sprite, it
			// snaps to 1 and OnCatched fires once.
			if(mImage.color.a >= 0.9f && mImage.sprite == catchSprite)
			{
				_color = new Color(mImage.color.r, mImage.color.g, mImage.color.b, 1f);
				mImage.color = _color;
				if (OnCatched != null)
					OnCatched ();
				break;
			}
			else if(mImage.sprite != catchSprite)
			{
				_color = new Color(mImage.color.r, mImage.color.g, mImage.color.b, mImage.color.a - _step);
				mImage.color = _color;
				if(mImage.color.a <= 0)
				{
					this.mImage.sprite = catchSprite;
				}

			}
			else{
				_color = new Color(mImage.color.r, mImage.color.g, mImage.color.b, mImage.color.a + _step);
				mImage.color = _color;
			}

			yield return  new WaitForFixedUpdate();
		}
	}

	public Vector3 GetPosition()
	{
		return this.mTransform.position;
	}

	public void RotateToCam(Quaternion rot)
	{
		this.mTransform.localRotation = rot;
	}
}
