/*
 * Shows or hides a pulsing UI image. Show enables the Image and sets the Animator's isPulse flag,
 * and Hide clears the flag and disables the Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimatedCircle : MonoBehaviour {

	private RectTransform mTransform;
	private Animator mAnim;

	private Image mImage;
	private WaitForFixedUpdate mFixedUpdate;

	// Use this for initialization
	void Awake () {
		mTransform = GetComponent<RectTransform>();
		mAnim = GetComponent<Animator>();
		mImage = GetComponent<Image> ();
	}

	public void Show () {

		mImage.enabled = true;
		mAnim.SetBool ("isPulse", true);
	}

	public void Hide()
	{
		mAnim.SetBool("isPulse", false);
		mImage.enabled = false;
	}
}
