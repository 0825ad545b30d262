using UnityEngine;

namespace Map
{
    public class Tile : MonoBehaviour
    {
        public int ID;

        public TileInfo GetInfo()
        {
            return null;
        }
    }
}
