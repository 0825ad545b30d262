using UnityEngine;

/// <summary>
/// What a map item is (its tag), the cat it holds and where it stands on the map.
/// </summary>
public class SpawnItemInfo
{
    public string tag;
    public int catId;
    public Vector2 pos;
}
