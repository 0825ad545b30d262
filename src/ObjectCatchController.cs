/*
 * Passes the catch game's cat's OnCatched on as its own OnObjectCatched, keeping the first
 * instance as the one GetInstance returns.
 */
using System;
using UnityEngine;

/// <summary>
/// Raises OnObjectCatched when the catch game's cat is caught.
/// </summary>
public class ObjectCatchController : MonoBehaviour
{
    private static ObjectCatchController _instance;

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

    public static ObjectCatchController GetInstance()
    {
        return _instance;
    }

    public event Action OnObjectCatched;

    [SerializeField]
    private AnimatedCat cat;

    private void Start()
    {
        cat.OnCatched += () =>
        {
            // The event is null until something subscribes, such as MapController during the
            // tutorial.
            if (OnObjectCatched != null)
                OnObjectCatched();
        };
    }
}
