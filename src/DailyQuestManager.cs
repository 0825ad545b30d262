using UnityEngine;

public class DailyQuestManager : MonoBehaviour
{
    public bool isOpened;

    private static DailyQuestManager _instance;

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

    public static DailyQuestManager GetInstance()
    {
        return _instance;
    }

    public void SaveQuests()
    {
    }
}
