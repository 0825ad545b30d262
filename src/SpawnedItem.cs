using UnityEngine;

/// <summary>
/// A map item: what it is, the cat it holds and where it stands.
/// </summary>
public class SpawnedItem : MonoBehaviour
{
    public SpawnItemInfo info;
}
