/*
 * GenerateLure and both cat generators end in Generate. It builds the prefab for the info's tag,
 * names it and tags it, and adds a BoxCollider so taps reach the SpawnedItem. It then files the
 * info in StaticData.playerData.spawnedItemsList under the tile key. Cats are filed under the
 * world's centre tile, and the lure under the tile the caller gives. Only GenerateCatAtPos adds to
 * luredCats.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Places the map items (the lure and cats) from their prefabs and records them under their tile.
/// </summary>
public class ObjectGenerator : MonoBehaviour
{
    private static ObjectGenerator _instance;

    // The cats that GenerateCatAtPos placed, for the lure to take back.
    public List<SpawnedItem> luredCats = new List<SpawnedItem>();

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
        return Generate(tileTms, new SpawnItemInfo() { tag = _define.lureTag, pos = pos }, "lure");
    }

    /// <summary>
    /// A random cat of that rarity that the player's level allows.
    /// </summary>
    public SpawnedItem GenerateCatAtPos(Rarity rarity, Vector2 pos)
    {
        // Random.Range with int bounds leaves out the upper bound: with three matching cats, the
        // index is 0, 1 or 2.
        CatInfo[] cats = StaticData.CatParams.Where(x => x.rarity == rarity && x.levelOpen <= StaticData.playerInfo.level).ToArray();
        SpawnedItem cat = GenerateCat(cats[Random.Range(0, cats.Length)].id, pos);
        luredCats.Add(cat);
        return cat;
    }

    public SpawnedItem GenerateBeginCat(Vector2 pos)
    {
        return GenerateCat(StaticData.playerData.gameInfo.currentCatId, pos);
    }

    private SpawnedItem GenerateCat(int id, Vector2 pos)
    {
        return Generate(World.GetInstance().GetCenterTile().GetInfo().TileTms, new SpawnItemInfo() { tag = _define.catTag, catId = id, pos = pos }, "cat_" + id);
    }

    private SpawnedItem Generate(Vector2 tileTms, SpawnItemInfo info, string name)
    {
        GameObject item = Instantiate(StaticData.Prefab[info.tag]);
        item.name = name;
        item.tag = info.tag;
        // The map position's y becomes the world z, on the ground at height 0.
        item.transform.position = new Vector3(info.pos.x, 0f, info.pos.y);
        // The collider is what lets Unity send OnMouseUpAsButton to the SpawnedItem.
        item.AddComponent<BoxCollider>();
        SpawnedItem spawned = item.AddComponent<SpawnedItem>();
        spawned.info = info;
        // A tile's list is made the first time an item lands on it; later items on that tile are
        // appended to it.
        if (!StaticData.playerData.spawnedItemsList.ContainsKey(tileTms))
        {
            StaticData.playerData.spawnedItemsList.Add(tileTms, new List<SpawnItemInfo>());
        }
        StaticData.playerData.spawnedItemsList[tileTms].Add(info);
        return spawned;
    }
}
