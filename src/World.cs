using UnityEngine;

public class World : MonoBehaviour
{
    public bool isInited;

    private static World _instance;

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

    public static World GetInstance()
    {
        return _instance;
    }

    public int GetCenterTileID()
    {
        return 0;
    }

    public Map.Tile GetCenterTile()
    {
        return null;
    }
}
