using UnityEngine;

public class TakeDailyQuestWindow : MonoBehaviour
{
    public void Show(DailyQuest quest)
    {
    }
}
