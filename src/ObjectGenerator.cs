using UnityEngine;

public class ObjectGenerator : MonoBehaviour
{
    private static ObjectGenerator _instance;

    private void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
        else if (_instance != this)
        {
            Destroy(gameObject);
        }
    }

    public static ObjectGenerator GetInstance()
    {
        return _instance;
    }

    public SpawnedItem GenerateLure(Vector2 tileTms, Vector2 pos)
    {
        return null;
    }

    public SpawnedItem GenerateCatAtPos(Rarity rarity, Vector2 pos)
    {
        return null;
    }

    public SpawnedItem GenerateBeginCat(Vector2 pos)
    {
        return null;
    }
}
