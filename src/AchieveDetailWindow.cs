/*
 * Fills an achievement detail popup for one id. Name, image, bar colour and description come from
 * static lookups by id, while the progress shown depends on whether the id is still in the
 * achievement manager's incomplete list. An id missing from that list counts as completed and gets
 * a full bar.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class AchieveDetailWindow : MonoBehaviour
{
    [SerializeField]
    private Text achNameText;

    [SerializeField]
    private Image achImage;

    [SerializeField]
    private ImageSlider achProgress;

    [SerializeField]
    private Text achDescrText;

    [SerializeField]
    private Text progressText;

    public void Show(int id)
    {
        achNameText.text = Localizator.GetAchiveName(id);
        achImage.sprite = StaticData.AchievementImages[id];
        achProgress.SetFillColor(StaticData.AchieveColors[id]);

        if (CheckIsCompleted(id))
        {
            achProgress.SetValue(1);
            progressText.text = Localizator.GetTextValue(_define.achieveProgressCompletedText);
        }
        else
        {
            // First() throws on no match, but CheckIsCompleted has just found a matching entry.
            Achieve achieve = AchievmentManager.GetInstance().GetIncompletedAchievs().Where(x => x.id == id).First();

            achProgress.SetValue(achieve.GetProgress());
            // Shows the raw counts, for example currCount 3 and necessCount 10 give "3/10".
            progressText.text = achieve.currCount.ToString() + "/" + achieve.necessCount.ToString();
        }
        achDescrText.text = Localizator.GetAchiveText(id);
    }

    private bool CheckIsCompleted(int id)
    {
        return AchievmentManager.GetInstance().GetIncompletedAchievs().Where(x => x.id == id).Count() == 0;
    }
}
