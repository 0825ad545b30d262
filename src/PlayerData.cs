using System.Collections.Generic;
using UnityEngine;

public class PlayerData
{
    // The counters are held encoded with Base64Xor.
    public Dictionary<BallType, string> playerBalls;
    public string lureCount;
    public string luckyTicketCount;
    // Cat id to how many of that cat the player owns.
    public Dictionary<int, int> playerCatsList;
    public int totalCatsCount;
    public GameInfo gameInfo;
    public long lastTimePlayed;
    public long lastTimeActive;
    public int freeMoneyTick;
    public int lureTick;
    // The items placed on the map, by the map tile (x, y) they stand on.
    public Dictionary<Vector2, List<SpawnItemInfo>> spawnedItemsList;
}
