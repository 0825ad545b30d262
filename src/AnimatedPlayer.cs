/*
 * Detects which map tile lies under the player and reports changes. CheckPosition casts a ray
 * straight down 100 units. Once World is inited, it raises OnTileChanged when the map-tagged tile
 * hit differs from the world's center tile, or OnTileNotFounded when no map tile is hit. Before
 * init it does nothing.
 */
using UnityEngine;
using System.Linq;

public class AnimatedPlayer : MonoBehaviour {

	private Rigidbody mBody;
	private Transform mTransform;

	Vector3 mRayDirection = new Vector3(0f, -1f, 0f);
	public System.Action OnTileChanged;
	public System.Action OnTileNotFounded;
	private RaycastHit[] mInfo;

	[SerializeField]
	private GameObject detectArea;

	public System.Action OnSetActive;

	// Use this for initialization
	void Awake () {
		mTransform = transform;

		SetInActive ();
	}

	public Transform GetTransform()
	{
		return mTransform;
	}

	public void SetActive()
	{
		this.detectArea.SetActive (true);
		if (OnSetActive != null)
			OnSetActive ();
	}

	public void SetInActive()
	{
		this.detectArea.SetActive (false);
	}

	public void CheckPosition()
	{
		mInfo = Physics.RaycastAll (this.mTransform.position, mRayDirection, 100f);
		bool hasTiles = mInfo.Where(x => x.collider.tag == _define.mapTag).Count() != 0;

		if (hasTiles) {
			if (World.GetInstance ().isInited) {
				// Takes the Map.Tile from the parent of the first map-tagged hit in the array.
				Map.Tile curr = mInfo.Where (x => x.collider.tag == _define.mapTag).First ().transform.parent.GetComponent<Map.Tile>();
				if (curr.ID != World.GetInstance ().GetCenterTileID()) {
					if (OnTileChanged != null)
						OnTileChanged ();
				}

			}
		} 
		else if(World.GetInstance().isInited)
		{
			if(OnTileNotFounded != null)
				OnTileNotFounded();
		}
	}
}
