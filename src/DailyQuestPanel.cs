/*
 * Fills the panel from DailyQuestManager's current quest, with the quest id as the key for both
 * its text and its sprite.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The open daily quest: its name, image and progress.
/// </summary>
public class DailyQuestPanel : MonoBehaviour
{
    [SerializeField]
    private Text questName;

    [SerializeField]
    private Image questImage;

    [SerializeField]
    private Text progressText;

    public void Init()
    {
        DailyQuest quest = DailyQuestManager.GetInstance().currentQuest;
        questName.text = Localizator.GetQuestText(quest.info.id);
        questImage.sprite = StaticData.DailyQuestImage[quest.info.id];
        // Shows the count so far over the count needed, e.g. 3/10.
        progressText.text = quest.currCount.ToString() + "/" + quest.info.necessCount.ToString();
    }
}
