using UnityEngine;

namespace Map
{
    /// <summary>
    /// One map tile, at its web-map tile coordinates.
    /// </summary>
    public class Tile : MonoBehaviour
    {
        public int ID;
        public TileInfo info;

        public TileInfo GetInfo()
        {
            return info;
        }
    }
}
