using UnityEngine;

/// <summary>
/// A map item: what it is, the cat it holds and where it stands.
/// </summary>
public class SpawnedItem : MonoBehaviour
{
    public SpawnItemInfo info;

    // Unity sends it when the player taps the item's collider.
    private void OnMouseUpAsButton()
    {
        ClickController.GetInstance().ItemClicked();
    }
}
