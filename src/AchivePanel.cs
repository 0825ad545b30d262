/*
 * Each time the panel is enabled, it refreshes every serialized achievement element in array
 * order.
 */
using UnityEngine;

public class AchivePanel : MonoBehaviour
{
    [SerializeField]
    private AchievementElement[] playerAchievs;

    private void OnEnable()
    {
        for (int i = 0; i < playerAchievs.Length; i++)
        {
            playerAchievs[i].Show();
        }
    }
}
