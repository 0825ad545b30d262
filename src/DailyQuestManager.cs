using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The player's daily quest, kept in PlayerPrefs: from level 3 on, once a day, the main menu
/// offers a random quest of the store; the offer taken becomes the open quest.
/// </summary>
public class DailyQuestManager : MonoBehaviour
{
    private const string questIdKey = "daily_quest_id";
    private const string questCountKey = "daily_quest_count";
    // Seconds between two offers
    private const long questDelay = 86400;

    private static DailyQuestManager _instance;

    public bool isOpened;
    public DailyQuest currentQuest;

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
        DailyQuestInfo info = StaticData.QuestStore.FirstOrDefault(x => x.id == PlayerPrefs.GetInt(questIdKey));
        isOpened = info != null;
        if (isOpened)
        {
            currentQuest = new DailyQuest() { info = info, currCount = PlayerPrefs.GetInt(questCountKey) };
        }
    }

    private void Start()
    {
        // Only the main menu offers a quest.
        if (Menu.MenuViewController.GetInstance() != null && StaticData.playerInfo.level >= 3 && Now() - StaticData.lastDailyQuestTime >= questDelay)
        {
            DailyQuestInfo info = StaticData.QuestStore[UnityEngine.Random.Range(0, StaticData.QuestStore.Count)];
            Menu.MenuViewController.GetInstance().ShowNewDailyQuestWindow(new DailyQuest() { info = info });
        }
    }

    public static DailyQuestManager GetInstance()
    {
        return _instance;
    }

    public void TakeQuest(DailyQuest quest)
    {
        currentQuest = quest;
        isOpened = true;
        StaticData.lastDailyQuestTime = Now();
        SaveQuests();
    }

    public void SaveQuests()
    {
        if (currentQuest != null)
        {
            PlayerPrefs.SetInt(questIdKey, currentQuest.info.id);
            PlayerPrefs.SetInt(questCountKey, currentQuest.currCount);
        }
        StaticData.SaveData();
    }

    private static long Now()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }
}
