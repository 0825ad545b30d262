using UnityEngine;

namespace Map
{
    public class TileInfo
    {
        public Vector2 TileTms;
    }
}
