using System;
using UnityEngine;

/// <summary>
/// The map: when the GPS receiver has a position, the 3x3 tiles around it, at the web-map tile
/// coordinates of _define.mapZoom; each tile a square of tileSize world units, the first center
/// tile's middle at the origin, north towards +z.
/// </summary>
public class World : MonoBehaviour
{
    public bool isInited;
    public float tileSize = 100f;

    private static World _instance;

    private Map.Tile mCenterTile;
    private Map.Tile[] mTiles = new Map.Tile[9];
    private Vector2 mOrigin;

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

    private void Update()
    {
        GPSReciever gps = GPSReciever.GetInstance();
        if (!isInited && gps.isStarted && gps.lastChangeTime > 0)
        {
            Vector2 position = TilePosition(gps.latitude, gps.longitude);
            mOrigin = new Vector2((float)Math.Floor(position.x), (float)Math.Floor(position.y));
            Rebuild();
        }
    }

    public int GetCenterTileID()
    {
        return mCenterTile.ID;
    }

    public Map.Tile GetCenterTile()
    {
        return mCenterTile;
    }

    /// <summary>
    /// Where a GPS position falls on the map.
    /// </summary>
    public Vector3 GetPosition(double latitude, double longitude)
    {
        Vector2 tile = TilePosition(latitude, longitude);
        return new Vector3((tile.x - mOrigin.x - 0.5f) * tileSize, 1f, -(tile.y - mOrigin.y - 0.5f) * tileSize);
    }

    /// <summary>
    /// Builds the tiles anew around the tile where the GPS position now falls; the world's
    /// coordinates stay.
    /// </summary>
    public void Rebuild()
    {
        Vector2 position = TilePosition(GPSReciever.GetInstance().latitude, GPSReciever.GetInstance().longitude);
        int centerX = (int)Math.Floor(position.x);
        int centerY = (int)Math.Floor(position.y);
        for (int i = 0; i < 9; i++)
        {
            if (mTiles[i] != null)
                Destroy(mTiles[i].gameObject);
            int dx = i % 3 - 1;
            int dy = i / 3 - 1;
            GameObject go = new GameObject("tile_" + (centerX + dx) + "_" + (centerY + dy));
            go.transform.SetParent(transform);
            go.transform.position = new Vector3((centerX + dx - mOrigin.x) * tileSize, 0f, -(centerY + dy - mOrigin.y) * tileSize);
            Map.Tile tile = go.AddComponent<Map.Tile>();
            tile.ID = i;
            tile.info = new Map.TileInfo() { TileTms = new Vector2(centerX + dx, centerY + dy) };
            GameObject ground = new GameObject("ground", typeof(BoxCollider));
            ground.tag = _define.mapTag;
            ground.transform.SetParent(go.transform);
            ground.transform.localPosition = Vector3.zero;
            ground.GetComponent<BoxCollider>().size = new Vector3(tileSize, 1f, tileSize);
            mTiles[i] = tile;
            if (i == 4)
                mCenterTile = tile;
        }
        isInited = true;
    }

    /// <summary>
    /// The web-map tile coordinates, with their fractions, of a GPS position.
    /// </summary>
    private static Vector2 TilePosition(double latitude, double longitude)
    {
        double n = Math.Pow(2, _define.mapZoom);
        double lat = latitude * Math.PI / 180.0;
        double x = (longitude + 180.0) / 360.0 * n;
        double y = (1.0 - Math.Log(Math.Tan(lat) + 1.0 / Math.Cos(lat)) / Math.PI) / 2.0 * n;
        return new Vector2((float)x, (float)y);
    }
}
