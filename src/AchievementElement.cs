using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One cell of the achievement panel: its achievement's image and progress; a tap opens the
/// achievement's detail window.
/// </summary>
public class AchievementElement : MonoBehaviour
{
    public int achieveId;

    [SerializeField]
    private Image achieveImage;

    [SerializeField]
    private ImageSlider achieveProgress;

    private void Awake()
    {
        GetComponent<Button>().onClick.AddListener(Click);
    }

    public void Show()
    {
        achieveImage.sprite = StaticData.AchievementImages[achieveId];
        achieveProgress.SetFillColor(StaticData.AchieveColors[achieveId]);
        Achieve achieve = AchievmentManager.GetInstance().GetIncompletedAchievs().Where(x => x.id == achieveId).FirstOrDefault();
        achieveProgress.SetValue(achieve == null ? 1f : achieve.GetProgress());
    }

    private void Click()
    {
        CatMenu.PlayerMenuViewController.GetInstance().ShowAchiveDetailWindow(achieveId);
    }
}
