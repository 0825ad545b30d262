/// <summary>
/// The player's current daily quest and how far it has come.
/// </summary>
public class DailyQuest
{
    public DailyQuestInfo info;
    public int currCount;
}
