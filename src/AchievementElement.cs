using UnityEngine;

public class AchievementElement : MonoBehaviour
{
    public void Show()
    {
    }
}
