using UnityEngine;

namespace Map
{
    public class TileInfo
    {
        // The tile's x and y at the map's zoom level
        public Vector2 TileTms;
    }
}
