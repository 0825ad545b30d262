using UnityEngine;

public class SpawnedItem : MonoBehaviour
{
}
