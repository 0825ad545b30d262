using UnityEngine;

public class DailyQuestPanel : MonoBehaviour
{
    public void Init()
    {
    }
}
