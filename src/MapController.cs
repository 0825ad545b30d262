using UnityEngine;

public class MapController : MonoBehaviour
{
    private static MapController _instance;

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

    public static MapController GetInstance()
    {
        return _instance;
    }

    public void CheckOutLureForCats()
    {
    }
}
