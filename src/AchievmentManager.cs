using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AchievmentManager : MonoBehaviour
{
    private static AchievmentManager _instance;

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

    public static AchievmentManager GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// The achievements of the store that have not ended.
    /// </summary>
    public IEnumerable<Achieve> GetIncompletedAchievs()
    {
        return StaticData.AchieveStore.Where(x => !x.achieveEnd);
    }
}
