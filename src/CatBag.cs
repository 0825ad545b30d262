/*
 * Holds the player's Cat list in a lazily created shared instance. Init swaps in an empty list.
 * GetItems returns the live list, so changes made by callers show up in the bag.
 */
using System.Collections.Generic;
using UnityEngine;

public class CatBag {
    private static CatBag _instance;

    public static CatBag Instance {
        get {
            if (_instance == null) {
                _instance = new CatBag();
            }
            return _instance;
        }
    }

    private List<Cat> mCatList;

    public CatBag() {

        mCatList = new List<Cat>();
    }

    public void Init() {

        mCatList = new List<Cat>();
    }

    private void Load() {

    }

    public List<Cat> GetItems() {
        return mCatList;
    }

    private void AddItem(Cat item) {
        mCatList.Add(item);
    }

    private void RemoveItem(Cat item) {
        mCatList.Remove(item);
    }

}
