using UnityEngine;

public class GeneralUIController : MonoBehaviour
{
    private static GeneralUIController _instance;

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

    public static GeneralUIController GetInstance()
    {
        return _instance;
    }

    public void ShowTutorialLureInfo()
    {
    }

    public void ShowTutorialEndedWindow()
    {
    }
}
