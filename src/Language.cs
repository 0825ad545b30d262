/// <summary>
/// The two interface languages; MenuController picks RU on a Russian system, EN otherwise.
/// </summary>
public enum Language
{
    RU,
    EN
}
