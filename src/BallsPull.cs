/*
 * Keeps one shared set of balls and hands the selected one to ThrowController, leaving only that
 * ball active. Start and Run select defaultIndex. SelectNext and SelectPrev step one place and do
 * nothing at either end; for example, with three balls at index 2, SelectNext leaves the selection
 * unchanged.
 */
using UnityEngine;

public class BallsPull : MonoBehaviour {

	private static BallsPull _instance;

	[SerializeField]
	private AnimatedBall[] pull;
	public  float distance;

	public int defaultIndex;

	private int mCurrIndex;
	private bool isLock;

	// Use this for initialization
	void Awake () {
		// A second instance destroys its GameObject, so GetInstance keeps returning the first.
		if (_instance == null)
		{
			_instance = this;
		}
		else
		{
			Destroy(gameObject);
		}
	}

	void Start()
	{
		this.mCurrIndex = this.defaultIndex;
		this.SetDefault ();
	}

	public static BallsPull GetInstance()
	{
		return _instance;
	}

	// Update is called once per frame
	void Update () {
	}

	public void Run()
	{
		this.mCurrIndex = this.defaultIndex;
		this.SetDefault ();
	}

	private void SetDefault()
	{
		this.SelectBall (mCurrIndex);
	}

	public void SelectNext()
	{
		if (this.mCurrIndex < this.pull.Length - 1) {
			this.mCurrIndex = Mathf.Clamp (this.mCurrIndex += 1, 0, this.pull.Length - 1);
			for (int i = 0; i < pull.Length; i++) {
				this.pull [i].gameObject.SetActive (false);
			}
			SelectBall (mCurrIndex);
		}

	}

	public void SelectPrev()
	{
		if(this.mCurrIndex > 0)
		{
			this.mCurrIndex = Mathf.Clamp(this.mCurrIndex -= 1, 0, this.pull.Length - 1);
			for(int i = 0;i < pull.Length;i++)
			{
				this.pull[i].gameObject.SetActive(false);
			}
			SelectBall(mCurrIndex);
		}
	}

	void SelectBall(int index)
	{
		for(int i = 0; i < pull.Length; i++)
		{
			this.pull[i].gameObject.SetActive(false);
		}
		this.pull [index].gameObject.SetActive (true);
		ThrowController.GetInstance ().SetBall (this.pull [index]);
	}
}
