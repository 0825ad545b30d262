using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The offer of a new daily quest, on the new-quest dialog: its OK takes the quest.
/// </summary>
public class TakeDailyQuestWindow : MonoBehaviour
{
    [SerializeField]
    private Text questName;

    [SerializeField]
    private Image questImage;

    [SerializeField]
    private Text necessCount;

    [SerializeField]
    private Text reward;

    public void Show(DailyQuest quest)
    {
        questName.text = Localizator.GetQuestText(quest.info.id);
        questImage.sprite = StaticData.DailyQuestImage[quest.info.id];
        necessCount.text = quest.info.necessCount.ToString();
        reward.text = quest.info.reward.rewardCount.ToString();
        GetComponent<AlertDialog>().OkAction += () => { DailyQuestManager.GetInstance().TakeQuest(quest); };
    }
}
