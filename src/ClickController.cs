using System;
using UnityEngine;

/// <summary>
/// Raises OnItemClicked when the player taps a spawned map item.
/// </summary>
public class ClickController : MonoBehaviour
{
    private static ClickController _instance;

    public event Action OnItemClicked;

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

    public static ClickController GetInstance()
    {
        return _instance;
    }

    public void ItemClicked()
    {
        if (OnItemClicked != null)
            OnItemClicked();
    }
}
